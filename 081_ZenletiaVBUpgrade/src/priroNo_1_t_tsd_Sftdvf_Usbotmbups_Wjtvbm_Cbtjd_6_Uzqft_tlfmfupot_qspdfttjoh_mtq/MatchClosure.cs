/*
 * Matches list-shaped skeleton expressions against four fixed patterns and, on a match, either
 * rebuilds them into a new form or records a renaming. Each pattern is a chain of Match methods
 * that take the remaining list and a Frame of bindings, and return either an extended Frame or
 * KStream.theEmptyStream for no match. Steps that can yield several frames are joined with flatmap
 * or interleave over GenericInternalFunction or GenericPromise objects, which later come back
 * through call with a numeric label and a state array. apply picks the pattern by closureid,
 * adjoins the resulting frame onto the closure's environment, and runs the matching builder, which
 * reads the bound variables back by name. The labels given to GenericInternalFunction and
 * GenericPromise must stay in step with the switch in call, and each state array must keep the
 * order in which that switch casts it.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
	/// <summary>
	/// The inherited env is the environment onto which match frames are adjoined before a builder
	/// runs; closureid selects the pattern.
	/// </summary>
	[Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Pattern 3 expects the arguments (skeleton filename). The skeleton is matched from an
		/// empty frame, and each resulting frame continues at label 15 with the remaining
		/// arguments. An empty argument list is no match.
		/// </summary>
		public Flowable MatchMainArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil)
			{
				return
					(MatchMainSkeleton(exp.car,frame,env,globals)
					.flatmap(new GenericInternalFunction(this,15,exp.cdr,env,globals)));
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchMainFileName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one remaining argument and binds it as FileName: remaining (f) gives
			// FileName=f, while () or (f g) fail.
			if (!(exp==Compound.nil||(exp.cdr)!=Compound.nil))
			{
				cframe
					= cframe.addBinding(new Binding(SymbolNames.FileName,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchMainSkeleton(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns non-null only when exp passes the check against
			// the skeleton marker functor; the result is then used as a Compound whose cdr is the
			// argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.SkeletonMarkerType))!=null)
			{
				return
					MatchMainSkeletonBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchMainSkeletonBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The body must start with MainName; this skips past it, otherwise there is no match.
			if (!((exp==Compound.nil||!(exp.car.equalp((Sexp)ActiveXTypeAtoms.MainName))))) {exp = exp.cdr;}
			else
			{
				return
					KStream.theEmptyStream;
			}
			if (!(exp==Compound.nil))
			{
				// The next element must not match MainWebClassDef. A successful sub-match makes
				// this whole pattern fail, and the frame from that sub-match is not kept.
				if (!(MatchMainWebClassDef(exp.car,cframe,env,globals)==KStream.theEmptyStream))
				{
					return
						KStream.theEmptyStream;
				}
				// NotWebclass is bound on the incoming frame, not on any frame produced by the
				// test above.
				cframe=cframe.addBinding(new Binding(SymbolNames.NotWebclass,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
			// Whatever follows, including nothing, is bound as SkeletonRest.
			return
				BindMainSkeletonRest
				(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds the whole remaining list as a segment running from exp to nil, so this step always
		/// succeeds.
		/// </summary>
		public Flowable BindMainSkeletonRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe
				= cframe.addBinding(new Binding(SymbolNames.SkeletonRest,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}

		public Flowable MatchMainWebClassDef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor test as above, but against ClassType.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ClassType))!=null)
			{
				return
					MatchMainWebClassDefBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchMainWebClassDefBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first body element, the class name, is skipped without any test.
			if (!(exp==Compound.nil)) {exp = exp.cdr;}
			else
			{
				return
					KStream.theEmptyStream;
			}
			if (!(exp==Compound.nil))
			{
				// The second element must be an extends form. Label 14 then checks the remaining
				// elements with the current frame.
				return
					(MatchMainExtends(exp.car,cframe,env,globals)
					.flatmap(new GenericInternalFunction(this,14,exp.cdr,env,globals)));
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchMainWebClassDefTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
				MatchMainWebClassDefTailItems
				(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Consumes items from left to right with MatchAnyItem. A single-frame result is threaded
		/// on directly. A multi-frame result is resumed per frame through label 13, using the
		/// remaining items and the same iseg. When an item fails, the rest goes to TailEnd, which
		/// succeeds only on an empty rest.
		/// </summary>
		public Flowable MatchMainWebClassDefTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable currs=null;
			Frame composing_selector_combination=cframe;
			while(!(exp==Compound.nil))
			{
				if ((currs=MatchAnyItem(exp.car,composing_selector_combination,env,globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (currs.isSingletonStream())
					{
						composing_selector_combination=(Frame)currs.getHead();
					}
					else
					{
						return
							currs
							.flatmap(new GenericInternalFunction(this,13,exp,iseg,env,globals));
					}
				}
				else
				{
					return
						MatchMainWebClassDefTailEnd
						(exp,cframe,env,globals);
				}
			}
			return
				MatchMainWebClassDefTailEnd
				(exp,cframe,env,globals);
		}

		/// <summary>
		/// Accepts any item and returns the incoming frame unchanged, so the tail loop above always
		/// reaches the end of the list.
		/// </summary>
		public Flowable MatchAnyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe;
		}

		public Flowable MatchMainWebClassDefTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only at the end of the list.
			if (exp==Compound.nil)
			{
				return
					cframe;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchMainExtends(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ExtendsType))!=null)
			{
				return
					MatchMainExtendsBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchMainExtendsBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The extends body must be exactly one element equal to WebClassKey: (WebClassKey)
			// matches, while (), (x) or (WebClassKey x) fail.
			if (!(exp==Compound.nil||(exp.cdr)!=Compound.nil||!exp.car.equalp((Sexp)ActiveXTypeAtoms.WebClassKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds a skeleton-marker form whose elements are a RenamesToType form holding
		/// MainRenamedName, then MainName, the NotWebclass value and the SkeletonRest elements
		/// spliced in. That form and FileName are passed to OutProcessSkeleton. ReservedCompound6
		/// is built on first use and cached in a static field, so every call shares the same
		/// (MainRenamedName) list.
		/// </summary>
		public Flowable RenameMain(Environment env, Globals globals)
		{
			return
				env.lookupVariable(SymbolNames.OutProcessSkeleton)
				.apply(env.lookupVariable(SymbolNames.SkeletonMarkerType)
				.apply(env.lookupVariable(SymbolNames.RenamesToType)
				.apply(ActiveXTypeAtoms.ReservedCompound6 ?? (ActiveXTypeAtoms.ReservedCompound6 = new Compound(
					(Sexp)ActiveXTypeAtoms.MainRenamedName,
					(Compound)Compound.nil)),null,globals)
				.crossCons(((Sexp)ActiveXTypeAtoms.MainName)
				.crossCons(env.lookupVariable(SymbolNames.NotWebclass)
				.crossCons(env.lookupVariable(SymbolNames.SkeletonRest)
				.crossAppend((Flowable)Compound.nil)))),null,globals)
				.crossCons(env.lookupVariable(SymbolNames.FileName)
				.crossCons((Flowable)Compound.nil)),null,globals);
		}

		/// <summary>
		/// Pattern 2 expects (skeleton filename); each skeleton match continues at label 11 to bind
		/// FileName.
		/// </summary>
		public Flowable MatchWebClassArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil)
			{
				return
					(MatchWebClassSkeleton(exp.car,frame,env,globals)
					.flatmap(new GenericInternalFunction(this,11,exp.cdr,env,globals)));
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassFileName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp==Compound.nil||(exp.cdr)!=Compound.nil))
			{
				cframe
					= cframe.addBinding(new Binding(SymbolNames.FileName,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassSkeleton(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.SkeletonMarkerType))!=null)
			{
				return
					MatchWebClassSkeletonBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassSkeletonBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The body must start with WebClassKey and then hold exactly one more element, the
			// class definition: (WebClassKey def) matches, while (WebClassKey) and (WebClassKey
			// def x) fail.
			if (!((exp==Compound.nil||!(exp.car.equalp((Sexp)ActiveXTypeAtoms.WebClassKey))))) {exp = exp.cdr;}
			else
			{
				return
					KStream.theEmptyStream;
			}
			if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
			{
				return
					MatchWebClassDef
					(exp.car,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassDef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ClassType))!=null)
			{
				return
					MatchWebClassDefBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassDefBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Unlike the Main variant, the class name here must itself equal WebClassKey.
			if (!((exp==Compound.nil||!(exp.car.equalp((Sexp)ActiveXTypeAtoms.WebClassKey))))) {exp = exp.cdr;}
			else
			{
				return
					KStream.theEmptyStream;
			}
			if (!(exp==Compound.nil))
			{
				// After the extends form, label 10 binds every remaining element as RestWcDef.
				return
					(MatchWebClassExtends(exp.car,cframe,env,globals)
					.flatmap(new GenericInternalFunction(this,10,exp.cdr,env,globals)));
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassDefRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
				BindWebClassDefRest
				(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds the remaining list from exp to nil as one segment, which also covers an empty
		/// list.
		/// </summary>
		public Flowable BindWebClassDefRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe
				= cframe.addBinding(new Binding(SymbolNames.RestWcDef,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}

		public Flowable MatchWebClassExtends(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ExtendsType))!=null)
			{
				return
					MatchWebClassExtendsBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassExtendsBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp==Compound.nil||(exp.cdr)!=Compound.nil||!exp.car.equalp((Sexp)ActiveXTypeAtoms.WebClassKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the skeleton marker applied to WebClassRenamedName and to a ClassType form. That
		/// ClassType form holds WebClassRenamedName, an extends (WebClassKey) form and the
		/// RestWcDef elements. The result and FileName are then passed to OutProcessSkeleton.
		/// ReservedCompound7 is cached statically and shared with RenameWebClassWithRenames.
		/// </summary>
		public Flowable RenameWebClass(Environment env, Globals globals)
		{
			return
				env.lookupVariable(SymbolNames.OutProcessSkeleton)
				.apply(env.lookupVariable(SymbolNames.SkeletonMarkerType)
				.apply(((Sexp)ActiveXTypeAtoms.WebClassRenamedName)
				.crossCons(env.lookupVariable(SymbolNames.ClassType)
				.apply(((Sexp)ActiveXTypeAtoms.WebClassRenamedName)
				.crossCons(env.lookupVariable(SymbolNames.ExtendsType)
				.apply(ActiveXTypeAtoms.ReservedCompound7 ?? (ActiveXTypeAtoms.ReservedCompound7 = new Compound(
					(Sexp)ActiveXTypeAtoms.WebClassKey,
					(Compound)Compound.nil)),null,globals)
				.crossCons(env.lookupVariable(SymbolNames.RestWcDef)
				.crossAppend((Flowable)Compound.nil))),null,globals)
				.crossCons((Flowable)Compound.nil)),null,globals)
				.crossCons(env.lookupVariable(SymbolNames.FileName)
				.crossCons((Flowable)Compound.nil)),null,globals);
		}

		/// <summary>
		/// Pattern 1 expects (skeleton filename); each skeleton match continues at label 8 to bind
		/// FileName.
		/// </summary>
		public Flowable MatchRenamedWebClassArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp!=Compound.nil)
			{
				return
					(MatchRenamedWebClassSkeleton(exp.car,frame,env,globals)
					.flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals)));
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchRenamedWebClassFileName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp==Compound.nil||(exp.cdr)!=Compound.nil))
			{
				cframe
					= cframe.addBinding(new Binding(SymbolNames.FileName,(Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRenamedWebClassSkeleton(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.SkeletonMarkerType))!=null)
			{
				return
					MatchRenamedWebClassSkeletonBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The skeleton body goes straight to the run of leading renames-to items, with iseg
		/// marking where that run starts.
		/// </summary>
		public Flowable MatchRenamedWebClassSkeletonBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
				MatchLeadingRenames
				(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Renames1 is bound on cframe to a segment that starts at iseg. The segment is stretched
		/// by setEnd as items are accepted, so it covers the leading run, with its end exclusive.
		/// Item matches are threaded through composing_selector_combination, but the step that
		/// finds the class name gets cframe, which carries Renames1.
		/// </summary>
		public Flowable MatchLeadingRenames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable currs=null;
			Frame composing_selector_combination=cframe;
			SegmentAtom ispb;
			cframe = cframe.addBinding(new Binding(SymbolNames.Renames1,(Flowable)(ispb=new SegmentAtom(iseg,exp))));
			while(!(exp==Compound.nil))
			{
				if ((currs=MatchLeadingRename(exp.car,composing_selector_combination,env,globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (currs.isSingletonStream())
					{
						composing_selector_combination=(Frame)currs.getHead();
					}
					else
					{
						// Label 7 re-enters with the remaining items and the original iseg, so the
						// rebuilt Renames1 segment still starts at the first leading item.
						return
							currs
							.flatmap(new GenericInternalFunction(this,7,exp,iseg,env,globals));
					}
				}
				else
				{
					return
						MatchRenamedWebClassName
						(exp,cframe,env,globals);
				}
				// exp has already moved past the accepted item, so the segment end now excludes
				// it.
				ispb.setEnd(exp);
			}
			return
				MatchRenamedWebClassName
				(exp,cframe,env,globals);
		}

		public Flowable MatchLeadingRename(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return
				MatchLeadingRenamesToType
				(exp,cframe,env,globals);
		}

		/// <summary>
		/// The first element that is not a renames-to item is bound as Name. Exactly one element
		/// must follow it, namely the class definition.
		/// </summary>
		public Flowable MatchRenamedWebClassName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp==Compound.nil))
			{
				cframe
					= cframe.addBinding(new Binding(SymbolNames.Name,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
			if (!(exp==Compound.nil||!(exp.cdr==Compound.nil)))
			{
				return
					MatchRenamedWebClassDef
					(exp.car,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchRenamedWebClassDef(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ClassType))!=null)
			{
				return
					MatchRenamedWebClassDefBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchRenamedWebClassDefBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The class definition must repeat the value bound as Name: with Name=Foo, (Foo ...)
			// passes and (Bar ...) fails.
			if (!((exp==Compound.nil||!((cframe.getBinding(SymbolNames.Name).firstValue()).equalp(exp.car)))))
			{
				exp = exp.cdr;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
			if (!(exp==Compound.nil))
			{
				// The extends form comes next; label 6 then matches the inner renames and the
				// attribute in the rest.
				return
					(MatchRenamedWebClassExtends(exp.car,cframe,env,globals)
					.flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals)));
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchRenamedWebClassDefTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
				MatchInnerRenames
				(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Works like MatchLeadingRenames, but binds Renames2. When the run ends, it moves on to
		/// the attribute, using the frame that holds Renames2.
		/// </summary>
		public Flowable MatchInnerRenames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable currs=null;
			Frame composing_selector_combination=cframe;
			SegmentAtom ispb;
			cframe = cframe.addBinding(new Binding(SymbolNames.Renames2,(Flowable)(ispb=new SegmentAtom(iseg,exp))));
			while(!(exp==Compound.nil))
			{
				if ((currs=MatchInnerRename(exp.car,composing_selector_combination,env,globals))!=KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (currs.isSingletonStream())
					{
						composing_selector_combination=(Frame)currs.getHead();
					}
					else
					{
						return
							currs
							.flatmap(new GenericInternalFunction(this,5,exp,iseg,env,globals));
					}
				}
				else
				{
					return
						MatchWebClassAttribute
						(exp,cframe,env,globals);
				}
				ispb.setEnd(exp);
			}
			return
				MatchWebClassAttribute
				(exp,cframe,env,globals);
		}

		public Flowable MatchInnerRename(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return
				MatchInnerRenamesToType
				(exp,cframe,env,globals);
		}

		/// <summary>
		/// The attribute must be the next element. Label 4 then binds everything after it as
		/// RestWcDef, so the attribute itself is not part of RestWcDef.
		/// </summary>
		public Flowable MatchWebClassAttribute(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp==Compound.nil))
			{
				return
					(MatchVbWcAttribute(exp.car,cframe,env,globals)
					.flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals)));
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchWebClassAttributeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return
				BindWebClassAttributeRest
				(exp,exp,cframe,env,globals);
		}

		public Flowable BindWebClassAttributeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return
				cframe
				= cframe.addBinding(new Binding(SymbolNames.RestWcDef,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
		}

		public Flowable MatchVbWcAttribute(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.VbWcAttributeType))!=null)
			{
				return
					MatchVbWcAttributeBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchVbWcAttributeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The attribute body must be exactly two elements: NameInUrlKey, then a value bound as
			// WcName. For example (NameInUrlKey n) gives WcName=n.
			if (!(!(exp.Length()==2)))
			{
				if (!(!(exp.car.equalp((Sexp)ActiveXTypeAtoms.NameInUrlKey))))
				{
					exp = exp.cdr;
					cframe
						= cframe.addBinding(new Binding(SymbolNames.WcName,(Flowable)exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return
						KStream.theEmptyStream;
				}
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchInnerRenamesToType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.RenamesToType))!=null)
			{
				return
					MatchInnerRenamesToTypeBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For the first inner renames-to item of a run, S2 is unbound in the threaded frame, so
		/// that item's body becomes a new S2 segment. Each later item in the same run then finds S2
		/// bound and must carry an identical body.
		/// </summary>
		public Flowable MatchInnerRenamesToTypeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(cframe.getValue(SymbolNames.S2)==null))
			{
				return
					MatchBoundInnerRenamesSegment
					(exp,cframe,env,globals);
			}
			else
			{
				return
					MatchNewInnerRenamesSegment
					(exp,exp,cframe,env,globals);
			}
		}

		/// <summary>
		/// S2 starts as an empty segment at iseg and grows through setEnd as exp advances. Tracing
		/// the body (a b): the end test fails at (a b) and at (b), the loop then exits at nil, and
		/// the final call returns cframe with S2 spanning a b.
		/// </summary>
		public Flowable MatchNewInnerRenamesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame composing_sel_comb=cframe;
			Flowable currs=null;
			SegmentAtom fvardata;
			cframe = cframe.addBinding(new Binding(SymbolNames.S2,(Flowable)(fvardata=new SegmentAtom(iseg,exp))));
			while(!(exp==Compound.nil))
			{
				if ((currs=MatchNewInnerRenamesEnd(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					// A successful end test is interleaved with a promise for label 3. That
					// promise resumes one element further on with composing_sel_comb, the frame as
					// it was before S2 was bound.
					return
						currs
						.interleave(new GenericPromise(
							this,3,exp,iseg,composing_sel_comb,env,globals));
				}
				exp = exp.cdr;
				fvardata.setEnd(exp);
			}
			return
				MatchNewInnerRenamesEnd(exp,cframe,env,globals);

		}

		public Flowable MatchBoundInnerRenamesSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound last_in_set = null;
			Compound start_seg = null;
			Sexp srgt = cframe.getBinding(SymbolNames.S2).firstValue();
			SegmentAtom sgmt;

			// S2 must hold a SegmentAtom; any other value raises error #3055.
			if (!(!(srgt is SegmentAtom)))
			{
				sgmt=(SegmentAtom)srgt;
				last_in_set=sgmt.getEnd();
				start_seg=sgmt.getStart();
			}
			else{
				throw new Exception ("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the bound segment from its start to its exclusive end, requiring each body
			// element to equal the matching segment element, and fails if the body runs out. The
			// body must then be exhausted: with S2 = a b, the body (a b) matches, while (a) and (a
			// b c) fail.
			while(!(start_seg==last_in_set))
			{
				if (!(exp!=Compound.nil))
				{
					return
						KStream.theEmptyStream;
				}
				if (!(exp.car.equalp(start_seg.car)))
				{
					return
						KStream.theEmptyStream;
				}
				start_seg = start_seg.cdr;
				exp = exp.cdr;
			}
			return
				MatchBoundInnerRenamesEnd
				(exp,cframe,env,globals);
		}

		public Flowable MatchBoundInnerRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when the whole body has been consumed.
		/// </summary>
		public Flowable MatchNewInnerRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchRenamedWebClassExtends(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.ExtendsType))!=null)
			{
				return
					MatchRenamedWebClassExtendsBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchRenamedWebClassExtendsBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same single-WebClassKey test as the other extends bodies.
			if (!(exp==Compound.nil||(exp.cdr)!=Compound.nil||!exp.car.equalp((Sexp)ActiveXTypeAtoms.WebClassKey)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchLeadingRenamesToType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolNames.RenamesToType))!=null)
			{
				return
					MatchLeadingRenamesToTypeBody
					(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same choice as the inner variant, made on S1: the first leading item binds a new
		/// segment, and each later one must match that segment exactly.
		/// </summary>
		public Flowable MatchLeadingRenamesToTypeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(cframe.getValue(SymbolNames.S1)==null))
			{
				return
					MatchBoundLeadingRenamesSegment
					(exp,cframe,env,globals);
			}
			else
			{
				return
					MatchNewLeadingRenamesSegment
					(exp,exp,cframe,env,globals);
			}
		}

		/// <summary>
		/// Works like MatchNewInnerRenamesSegment, but on S1; its promise resumes through label 2.
		/// </summary>
		public Flowable MatchNewLeadingRenamesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame composing_sel_comb=cframe;
			Flowable currs=null;
			SegmentAtom fvardata;
			cframe = cframe.addBinding(new Binding(SymbolNames.S1,(Flowable)(fvardata=new SegmentAtom(iseg,exp))));
			while(!(exp==Compound.nil))
			{
				if ((currs=MatchNewLeadingRenamesEnd(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					return
						currs
						.interleave(new GenericPromise(
							this,2,exp,iseg,composing_sel_comb,env,globals));
				}
				exp = exp.cdr;
				fvardata.setEnd(exp);
			}
			return
				MatchNewLeadingRenamesEnd(exp,cframe,env,globals);

		}

		/// <summary>
		/// Works like MatchBoundInnerRenamesSegment, but compares against the S1 segment and raises
		/// the same #3055 error for a non-segment value.
		/// </summary>
		public Flowable MatchBoundLeadingRenamesSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound last_in_set = null;
			Compound start_seg = null;
			Sexp srgt = cframe.getBinding(SymbolNames.S1).firstValue();
			SegmentAtom sgmt;

			if (!(!(srgt is SegmentAtom)))
			{
				sgmt=(SegmentAtom)srgt;
				last_in_set=sgmt.getEnd();
				start_seg=sgmt.getStart();
			}
			else{
				throw new Exception ("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while(!(start_seg==last_in_set))
			{
				if (!(exp!=Compound.nil))
				{
					return
						KStream.theEmptyStream;
				}
				if (!(exp.car.equalp(start_seg.car)))
				{
					return
						KStream.theEmptyStream;
				}
				start_seg = start_seg.cdr;
				exp = exp.cdr;
			}
			return
				MatchBoundLeadingRenamesEnd
				(exp,cframe,env,globals);
		}

		public Flowable MatchBoundLeadingRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		public Flowable MatchNewLeadingRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil)
			{
				return cframe;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First copies WcName into WcNameInUrl and sets IsMigratingWebclass and
		/// UpgradingIisProject to TRUE; forceAllSolutions runs each assignment at this point. It
		/// then builds the skeleton marker over the Renames1 items, then Name, then a ClassType
		/// form. That ClassType form holds Name, an extends (WebClassKey) form, the Renames2 items
		/// and the RestWcDef elements. The matched attribute element is not copied into this
		/// output.
		/// </summary>
		public Flowable RenameWebClassWithRenames(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.WcNameInUrl,env.lookupVariable(SymbolNames.WcName)).forceAllSolutions();
			env.setVariable(SymbolNames.IsMigratingWebclass,(Flowable)Globals.TRUE).forceAllSolutions();
			env.setVariable(SymbolNames.UpgradingIisProject,(Flowable)Globals.TRUE).forceAllSolutions();
			return
				env.lookupVariable(SymbolNames.OutProcessSkeleton)
				.apply(env.lookupVariable(SymbolNames.SkeletonMarkerType)
				.apply(env.lookupVariable(SymbolNames.Renames1)
				.crossAppend(env.lookupVariable(SymbolNames.Name)
				.crossCons(env.lookupVariable(SymbolNames.ClassType)
				.apply(env.lookupVariable(SymbolNames.Name)
				.crossCons(env.lookupVariable(SymbolNames.ExtendsType)
				.apply(ActiveXTypeAtoms.ReservedCompound7 ?? (ActiveXTypeAtoms.ReservedCompound7 = new Compound(
					(Sexp)ActiveXTypeAtoms.WebClassKey,
					(Compound)Compound.nil)),null,globals)
				.crossCons(env.lookupVariable(SymbolNames.Renames2)
				.crossAppend(env.lookupVariable(SymbolNames.RestWcDef)
				.crossAppend((Flowable)Compound.nil)))),null,globals)
				.crossCons((Flowable)Compound.nil))),null,globals)
				.crossCons(env.lookupVariable(SymbolNames.FileName)
				.crossCons((Flowable)Compound.nil)),null,globals);
		}

		/// <summary>
		/// Pattern 0 takes exactly two arguments, bound in order as Name and Cls; any other count
		/// is no match.
		/// </summary>
		public Flowable MatchRenamingArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length()==2)
			{
				frame
					= frame.addBinding(new Binding(SymbolNames.Name,(Flowable)exp.car));
				exp = exp.cdr;
				frame
					= frame.addBinding(new Binding(SymbolNames.Cls,(Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return
					KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first step tests whether Name starts with GetKey, and labels 1 and 0 extend this to
		/// GetKey or SetKey. If that test gives FALSE, the FALSE goes into the outer comparison.
		/// Otherwise, ContainsPropertyToMethodWithName is asked about Name and Cls. When the outer
		/// head is FALSE, TRUE is returned and nothing is added; otherwise AddNewRenaming runs.
		/// </summary>
		public Flowable CheckAndAddRenaming(Environment env, Globals globals)
		{
			return
				((env.lookupVariable(SymbolNames.StartsWith)
				.apply(((Sexp)ActiveXTypeAtoms.GetKey)
				.crossCons(env.lookupVariable(SymbolNames.Name)
				.crossCons((Flowable)Compound.nil)),null,globals)
				.flatmap(new GenericInternalFunction(this,1,env,globals)))
				.getHead()==Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolNames.ContainsPropertyToMethodWithName)
				.apply(env.lookupVariable(SymbolNames.Name)
				.crossCons(env.lookupVariable(SymbolNames.Cls)
				.crossCons((Flowable)Compound.nil)),null,globals))
				.getHead()==Globals.FALSE ? Globals.TRUE : AddNewRenaming(
					env,globals
				);
		}

		/// <summary>
		/// Continuation of the get-prefix test. A non-symbolic result throws. FALSE triggers a
		/// second test, whether Name starts with SetKey, which goes through CheckConstant at label
		/// 0. Any other value is returned unchanged.
		/// </summary>
		public Flowable CheckSetPrefix(Sexp arg, Environment env, Globals globals)
		{
			if (!(arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (!(!(arg==Globals.FALSE)))
			{
				return
					env.lookupVariable(SymbolNames.StartsWith)
					.apply(((Sexp)ActiveXTypeAtoms.SetKey)
					.crossCons(env.lookupVariable(SymbolNames.Name)
					.crossCons((Flowable)Compound.nil)),null,globals)
					.flatmap(new GenericInternalFunction(this,0,env,globals));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Passes the set-prefix result through: a non-symbolic result throws, and otherwise FALSE
		/// or the value itself is returned.
		/// </summary>
		public Flowable CheckConstant(Sexp arg, Environment env, Globals globals)
		{
			if (!(arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (!(!(arg==Globals.FALSE)))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Defines NewName as GenerateNewName applied to Name followed by SubKey. Defines OrigName
		/// as CurrentModuleName, DotSeparator and Name joined in that order. forceAllSolutions
		/// makes both definitions exist before the lookups below. It then applies the AddRenaming
		/// member of RenamingTable to the table's Functions member, OrigName, NewName and two nil
		/// arguments, and returns that result.
		/// </summary>
		public Flowable AddNewRenaming(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolNames.NewName,env.lookupVariable(SymbolNames.GenerateNewName)
				.apply(env.lookupVariable(SymbolNames.StringAppend)
				.apply(env.lookupVariable(SymbolNames.Name)
				.crossCons(((Sexp)ActiveXTypeAtoms.SubKey)
				.crossCons((Flowable)Compound.nil)),null,globals)
				.crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.OrigName,env.lookupVariable(SymbolNames.StringAppend)
				.apply(env.lookupVariable(SymbolNames.CurrentModuleName)
				.crossCons(((Sexp)ActiveXTypeAtoms.DotSeparator)
				.crossCons(env.lookupVariable(SymbolNames.Name)
				.crossCons((Flowable)Compound.nil))),null,globals))).forceAllSolutions();
			return
				MUtils.the_sexecuting(SymbolNames.AddRenaming,env.lookupVariable(SymbolNames.RenamingTable))
				.apply(MUtils.the_sexecuting(SymbolNames.Functions,env.lookupVariable(SymbolNames.RenamingTable))
				.crossCons(env.lookupVariable(SymbolNames.OrigName)
				.crossCons(env.lookupVariable(SymbolNames.NewName)
				.crossCons(((Sexp)Compound.nil)
				.crossCons(((Sexp)Compound.nil)
				.crossCons((Flowable)Compound.nil))))),null,globals);
		}

		/// <summary>
		/// Resumes a deferred step. label picks the method, and state holds the values captured
		/// when the GenericInternalFunction or GenericPromise was created, in the order the casts
		/// below expect. arg is the frame or value that the earlier stream produced. An unlisted
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result=null;
			switch (label)
			{
				case 16:
					// Labels 16, 12 and 9 adjoin the match frame onto this closure's env. The new
					// environment passes through the static InternalFunction.addjoinresult before
					// the builder reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RenameMain(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 15:
					result = MatchMainFileName((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 14:
					result = MatchMainWebClassDefTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 13:
					result = MatchMainWebClassDefTailItems((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 12:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RenameWebClass(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 11:
					result = MatchWebClassFileName((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 10:
					result = MatchWebClassDefRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RenameWebClassWithRenames(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 8:
					result = MatchRenamedWebClassFileName((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 7:
					result = MatchLeadingRenames((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 6:
					result = MatchRenamedWebClassDefTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 5:
					result = MatchInnerRenames((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
					break;
				case 4:
					result = MatchWebClassAttributeRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 3:
					// Labels 3 and 2 retry the segment search from the next shorter tail, using
					// the frame saved before the segment variable was bound.
					result = MatchNewInnerRenamesSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 2:
					result = MatchNewLeadingRenamesSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 1:
					result = CheckSetPrefix(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 0:
					result = CheckConstant(arg,(Environment)state[0],(Globals)state[1]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the pattern in apply, with values 0 to 3; it is copied by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is not stored; only cid is kept, and env goes to the base class.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Tries the pattern chosen by closureid on args. On a match, the bindings are adjoined
		/// onto env and the corresponding builder runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result=null;
			Flowable matches=null;
			switch (closureid)
			{
				case 3:
					matches = MatchMainArgs(args,env,globals);
					if (matches!=KStream.theEmptyStream)
					{
						// Unless exp is CallXOperator, only the first match frame is rewritten;
						// with CallXOperator, every frame goes through label 16, 12 or 9.
						if (exp!=SymbolNames.CallXOperator)
						{
							result = RenameMain(env.adjoin((Frame)matches.getHead()),globals);
						}
						else
						{
							result = matches.flatmap(new GenericInternalFunction(this,16,globals));
						}
					}
					break;
				case 2:
					matches = MatchWebClassArgs(args,env,globals);
					if (matches!=KStream.theEmptyStream)
					{
						if (exp!=SymbolNames.CallXOperator)
						{
							result = RenameWebClass(env.adjoin((Frame)matches.getHead()),globals);
						}
						else
						{
							result = matches.flatmap(new GenericInternalFunction(this,12,globals));
						}
					}
					break;
				case 1:
					matches = MatchRenamedWebClassArgs(args,env,globals);
					if (matches!=KStream.theEmptyStream)
					{
						if (exp!=SymbolNames.CallXOperator)
						{
							result = RenameWebClassWithRenames(env.adjoin((Frame)matches.getHead()),globals);
						}
						else
						{
							result = matches.flatmap(new GenericInternalFunction(this,9,globals));
						}
					}
					break;
				case 0:
					matches = MatchRenamingArgs(args,env,globals);
					if (matches!=KStream.theEmptyStream)
					{
						// Pattern 0 always uses only the first match frame, whatever exp is.
						result = CheckAndAddRenaming(env.adjoin((Frame)matches.getHead()),globals);
					}
					break;
			}
			// On no match, CallXOperator gives an empty stream, a SymbolAtom exp is returned
			// unchanged, and anything else throws OutOfTheLanguageException. An id outside 0 to 3
			// leaves matches null, which skips this block, and result stays null.
			if (matches==KStream.theEmptyStream)
			{
				if (exp==SymbolNames.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same pattern to another environment; the null globals matches the
		/// constructor, which does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(closureid, env, null);
		}

	}
}
