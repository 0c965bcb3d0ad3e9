/*
 * Pattern-matches declaration expressions in the Kablok s-expression runtime and rebuilds them as
 * new expressions, with one of four rules picked by `closureid`. The four rules are: string
 * declares, integer declares, enum-typed declares, and a declare whose sub-declaration has two
 * arguments with the same string name. Matching is written in continuation-passing style. Each
 * step returns a `Flowable` of candidate frames and hands the next step a
 * `GenericInternalFunction` or `GenericPromise` tagged with an integer label, which `call`
 * dispatches back to the right method. Frames grow by `addBinding` as pattern variables are bound,
 * and the builder methods read those bindings back from an environment made by adjoining the
 * frame. Segment variables are matched by trying every split point in order and lazily
 * interleaving the remaining splits.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
   	/// <summary>
   	/// Closure atom whose `apply` runs the rule chosen by `closureid` and whose `call` resumes
   	/// suspended match steps by label.
   	/// </summary>
   	[System.Serializable]
	public class DeclareRewriteClosure : ClosureAtom
	{
		/// <summary>
		/// Rule 3 entry: `exp` is the argument list, whose head must be a `&amp;SubDecl` form and
		/// whose tail holds the library name and alias. Each frame from the sub-declaration match
		/// continues at label 16 with the tail.
		/// </summary>
		public Flowable MatchDuplicateArgDeclare(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from the empty frame, so every binding seen later comes from this
			// match.
			Frame cframe=PairFrame.nil;
			if(exp!=Compound.nil)
			{
				return MatchSubDecl(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,16,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds `LibName` to the first element after the sub-declaration and `Alias` to everything
		/// after it. An empty tail gives no match.
		/// </summary>
		public Flowable MatchLibNameAndAlias(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(MigrationSymbols.LibName,exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			// `exp` is passed as both segment start and current position, so `Alias` runs from
			// here to the end of the list.
			return BindAlias(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds `Alias` as a segment from `exp` to nil, i.e. the whole remaining list. This always
		/// succeeds and returns the extended frame as a one-frame stream.
		/// </summary>
		public Flowable BindAlias(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Alias,new SegmentAtom(exp,Compound.nil)));
		}


		/// <summary>
		/// Checks that `exp` is a form headed by `&amp;SubDecl`; the helper returns null when it is
		/// not. On success the form's arguments go to the segment matcher.
		/// </summary>
		public Flowable MatchSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.AmpSubDecl))!=null)
			{
				return MatchSubDeclBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the `Sub1` segment empty, at the first argument of the `&amp;SubDecl` form.
		/// </summary>
		public Flowable MatchSubDeclBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSub1Segment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each split of the list into `Sub1`, an `&amp;ArgList` form, and a remaining
		/// `Sub2`. For `(a b (&amp;ArgList ...) c)`, `Sub1` is empty at `a`, then `(a)` at `b`,
		/// then `(a b)` where the `&amp;ArgList` matches, leaving `Sub2 = (c)`.
		/// </summary>
		public Flowable MatchSub1Segment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Later splits must start from the frame as it was before `Sub1` was bound, so it is
			// kept here for the promise.
			Frame bakframe=cframe;
			Flowable cont=null;
			// One `SegmentAtom` covers `iseg` up to `exp`. It is bound once and its end is moved
			// forward in place, so the binding in `cframe` follows the loop.
			SegmentAtom tobewrite=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Sub1,tobewrite));
			while(exp!=Compound.nil)
			{
				// Empty means no `&ArgList` at this position, so the loop moves on. Any other
				// result is a real match.
				if((cont=MatchArgListAt(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					// Returns the matches found here, lazily interleaved with a promise (label 15)
					// that restarts the scan one element further on, using the saved frame.
					return cont.interleave(new GenericPromise(this,15,exp,iseg,bakframe,env,globals));
				}
				exp = exp.cdr;
				// Widens `Sub1` to cover the element just skipped.
				tobewrite.setEnd(exp);
			}
			// Reached only when `exp` is nil, where `MatchArgListAt` returns the empty stream.
			return MatchArgListAt(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches the element at `exp` as an `&amp;ArgList` form. Label 14 then binds the elements
		/// after it as `Sub2`.
		/// </summary>
		public Flowable MatchArgListAt(Compound exp, Frame cframe, Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// `exp.cdr` is captured now because the flatmap runs later, once per frame the
				// argument-list match produces.
				return MatchArgList(exp.car, cframe,env,globals).flatmap(new GenericInternalFunction(this,14,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the rest of the sub-declaration after the `&amp;ArgList` as the `Sub2` segment.
		/// </summary>
		public Flowable MatchSub2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSub2(exp,exp,cframe,env,globals);
		}
		public Flowable BindSub2(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Sub2,new SegmentAtom(exp,Compound.nil)));
		}



		/// <summary>
		/// Checks for a `&amp;ArgList` form and passes its arguments on, to be split as `Args1`,
		/// first `&amp;Arg`, `Args2`, second `&amp;Arg`, `Args3`.
		/// </summary>
		public Flowable MatchArgList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.AmpArgList))!=null)
			{
				return MatchArgListBody(((Compound)exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchArgListBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgs1Segment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Same split-point scan as `MatchSub1Segment`, here over the `&amp;ArgList` arguments. It
		/// looks for the first `&amp;Arg` and resumes later splits through label 13.
		/// </summary>
		public Flowable MatchArgs1Segment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame bakframe=cframe;
			Flowable cont=null;
			SegmentAtom tobewrite=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Args1,tobewrite));
			while(exp!=Compound.nil)
			{
				if((cont=MatchFirstArgAt(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					return cont.interleave(new GenericPromise(this,13,exp,iseg,bakframe,env,globals));
				}

				exp = exp.cdr;
				tobewrite.setEnd(exp);
			}
			return MatchFirstArgAt(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches a first `&amp;Arg` at `exp`. Each resulting frame continues at label 12, which
		/// scans the elements after it as `Args2`.
		/// </summary>
		public Flowable MatchFirstArgAt(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return MatchFirstArg(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,12,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the `Args2` segment empty, at the element after the first `&amp;Arg`.
		/// </summary>
		public Flowable MatchArgs2(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchArgs2Segment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Split-point scan for `Args2`. It looks for a second `&amp;Arg` whose name repeats the
		/// first one, and resumes later splits through label 11.
		/// </summary>
		public Flowable MatchArgs2Segment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame bakframe=cframe;
			Flowable cont=null;
			SegmentAtom tobewrite=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Args2,tobewrite));
			while(exp!=Compound.nil)
			{
				if((cont=MatchSecondArgAt(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					return cont.interleave(new GenericPromise(this,11,exp,iseg,bakframe,env,globals));
				}

				exp = exp.cdr;
				tobewrite.setEnd(exp);
			}
			return MatchSecondArgAt(exp,cframe,env,globals);
		}

		/// <summary>
		/// Matches a second `&amp;Arg` at `exp`. Label 10 binds whatever follows it in the argument
		/// list as `Args3`.
		/// </summary>
		public Flowable MatchSecondArgAt(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return MatchSecondArg(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the tail of the argument list after the second `&amp;Arg` as `Args3`; this never
		/// fails.
		/// </summary>
		public Flowable MatchArgs3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindArgs3(exp,exp,cframe,env,globals);
		}

		public Flowable BindArgs3(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Args3,new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Checks that the candidate is an `&amp;Arg` form before looking inside it for the
		/// repeated name.
		/// </summary>
		public Flowable MatchSecondArg(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.AmpArg))!=null)
			{
				return MatchSecondArgBody(((Compound)exp).cdr,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchSecondArgBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchArg21Segment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Scans the second `&amp;Arg`'s contents for the position of `ArgName`, binding what comes
		/// before it as `Arg21`. Later positions resume through label 9.
		/// </summary>
		public Flowable MatchArg21Segment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame bakframe=cframe;
			Flowable cont=null;
			SegmentAtom tobewrite=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Arg21,tobewrite));
			
			while(exp!=Compound.nil)
			{
				if((cont=MatchRepeatedArgName(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					return cont.interleave(new GenericPromise(this,9,exp,iseg,bakframe,env,globals));
				}

				exp = exp.cdr;
				tobewrite.setEnd(exp);
			}
			return MatchRepeatedArgName(exp,cframe,env,globals);
		}

		/// <summary>
		/// Succeeds only when the element at `exp` equals, by `equalp`, the value bound to
		/// `ArgName` in the first `&amp;Arg`. That makes the two arguments duplicates.
		/// </summary>
		public Flowable MatchRepeatedArgName(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// `ArgName` must already be in `cframe`; it is bound while the first `&Arg` is
			// matched, which happens earlier in the chain.
			if(exp!=Compound.nil && cframe.getBinding(MigrationSymbols.ArgName).firstValue().equalp(exp.car))
			{
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;
			// The remainder of the second `&Arg` after the repeated name becomes `Arg22`.
			return BindArg22(exp,exp,cframe,env,globals);
		}

		public Flowable BindArg22(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Arg22,new SegmentAtom(exp,Compound.nil)));
		}

		/// <summary>
		/// Checks for the first `&amp;Arg` form; its contents are then split around a string name.
		/// </summary>
		public Flowable MatchFirstArg(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.AmpArg))!=null)
			{
				return MatchFirstArgBody(((Compound)exp).cdr,cframe,env,globals);
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchFirstArgBody(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return MatchArg11Segment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Split-point scan inside the first `&amp;Arg`: `Arg11` is the prefix before the candidate
		/// name. Later positions resume through label 8.
		/// </summary>
		public Flowable MatchArg11Segment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame bakframe=cframe;
			Flowable cont=null;
			SegmentAtom tobewrite=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(MigrationSymbols.Arg11,tobewrite));

			while(exp!=Compound.nil)
			{
				if((cont=MatchArgNameAt(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					return cont.interleave(new GenericPromise(this,8,exp,iseg,bakframe,env,globals));
				}

				exp = exp.cdr;
				tobewrite.setEnd(exp);
			}
			return MatchArgNameAt(exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds the element at `exp` as `ArgName`, keeps it only if the `IsString` check accepts
		/// it, and then binds the elements after it as `Arg12` (label 7).
		/// </summary>
		public Flowable MatchArgNameAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return FilterStringArgName(BindArgName(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,7,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchArg12(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindArg12(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Binds the rest of the first `&amp;Arg` after the name as the `Arg12` segment.
		/// </summary>
		public Flowable BindArg12(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Arg12,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Guard that keeps a frame only when `IsArgNameString` holds for it. It returns the
		/// original frame stream, not the test result.
		/// </summary>
		public Flowable FilterStringArgName(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
						return KStream.theEmptyStream;
			Flowable cccond=null;
			// The test sees the candidate bindings by adjoining the frame to the environment. The
			// frame itself is not changed.
			Environment lenv=env.adjoin((Frame)matchresult);
			cccond=IsArgNameString(lenv, globals);
			// Empty test result means reject. A one-value result keeps the frame unless that value
			// is `FALSE`. A multi-value result is flatmapped through label 6, which keeps the
			// frame once for each non-`FALSE` value.
			if(cccond==KStream.theEmptyStream)
						cccond=KStream.theEmptyStream;
			else
				if(cccond.isSingletonStream())
					if(cccond!=Globals.FALSE)
						cccond=matchresult;
					else
						cccond=KStream.theEmptyStream;
				else
					cccond=cccond.flatmap(new GenericInternalFunction(this,6,matchresult));
			return cccond;
					
		}
		/// <summary>
		/// Calls whatever function is bound to `IsString` in `env` on a one-element list holding
		/// `ArgName`'s value.
		/// </summary>
		public Flowable IsArgNameString(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(Compound.nil),null,globals);
		}
	

		/// <summary>
		/// Binds the candidate argument name without any check. Filtering is left to
		/// `FilterStringArgName`.
		/// </summary>
		public Flowable BindArgName(Sexp exp,Frame cframe,Environment env,Globals globals)
		{	
			cframe=cframe.addBinding(new Binding(MigrationSymbols.ArgName,exp));
			return cframe;
		}



		/// <summary>
		/// Builds the rewritten declare from the matched bindings. The result has the same
		/// structure as the input, but inside the second `&amp;Arg` the repeated `ArgName` is
		/// replaced by `StringAppend(ArgName, RenamedSuffix)`. Segment variables are spliced in
		/// with `crossAppend`; single values are added with `crossCons`.
		/// </summary>
		public Flowable BuildRenamedArgDeclare(Environment env, Globals globals)
		 {
		  return env.lookupVariable(MigrationSymbols.AmpDeclare).apply(
		
		        env.lookupVariable(MigrationSymbols.AmpSubDecl).apply(
		
		        env.lookupVariable(MigrationSymbols.Sub1).crossAppend(
		            env.lookupVariable(MigrationSymbols.AmpArgList).apply(env.lookupVariable(MigrationSymbols.Args1).crossAppend(env.lookupVariable(MigrationSymbols.AmpArg).apply(
		            env.lookupVariable(MigrationSymbols.Arg11).crossAppend(
		            env.lookupVariable(MigrationSymbols.ArgName).crossCons(
		            env.lookupVariable(MigrationSymbols.Arg12).crossAppend(Compound.nil))),
		   			           null, globals).crossCons(
		            env.lookupVariable(MigrationSymbols.Args2).crossAppend(env.lookupVariable(MigrationSymbols.AmpArg).apply(
		            env.lookupVariable(MigrationSymbols.Arg21).crossAppend(
		            env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons(
		            ((Sexp)VbUpgradeAtoms.RenamedSuffix).crossCons(Compound.nil)),
		                    null, globals).crossCons(
		            env.lookupVariable(MigrationSymbols.Arg22).crossAppend(Compound.nil))),
			                 null, globals).crossCons(
		            env.lookupVariable(MigrationSymbols.Args3).crossAppend(Compound.nil))))),
		   			        null, globals).crossCons(
		            env.lookupVariable(MigrationSymbols.Sub2).crossAppend(Compound.nil))),
		       null, globals).crossCons(
		        env.lookupVariable(MigrationSymbols.LibName).crossCons(
		        env.lookupVariable(MigrationSymbols.Alias).crossAppend(Compound.nil))),
		        null, globals);
		}
		/// <summary>
		/// Rule 2 entry. The first argument is matched through `MatchSchArgs` with an
		/// `EnumTypeMatcher`. The result is then passed through `SchMatcherInternalFunction` for
		/// `Sch`, and each frame continues at label 4, where the remaining arguments become `Rest`.
		/// </summary>
		public Flowable MatchEnumTypeDeclare(Compound exp, Environment env, Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(exp!=Compound.nil)
			{
				return new MatchSchArgs().apply(
				new SchMatcherFuncList(new EnumTypeMatcher(env),null),
				exp.car,cframe,env,globals).flatmap(
				new SchMatcherInternalFunction(MigrationSymbols.Sch,new SchMatcherFuncList(new EnumTypeMatcher(env),null),exp.car,env)).flatmap(new GenericInternalFunction(this,4,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds all arguments after the first as the `Rest` segment.
		/// </summary>
		public Flowable MatchEnumRest(Compound exp,Frame cframe,Environment env, Globals globals)
		{
				return BindEnumRest(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindEnumRest(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest,new SegmentAtom(exp,Compound.nil)));
		}


		/// <summary>
		/// Builds `&amp;Declare` with first argument `^` applied to `Sch` and the result of calling
		/// `&amp;Long` with no arguments, followed by the `Rest` elements.
		/// </summary>
		public Flowable BuildLongDeclare(Environment env, Globals globals)
		 {
		  return env.lookupVariable(MigrationSymbols.AmpDeclare).apply(
		
		  env.lookupVariable(MigrationSymbols.Caret).apply(
		
		  env.lookupVariable(MigrationSymbols.Sch).crossCons(
		  
			 env.lookupVariable(MigrationSymbols.AmpLong).apply(Compound.nil,null,globals).crossCons(
		     Compound.nil)),
		   null, globals).crossCons(
		     env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil)),
		   null, globals);
		}

		/// <summary>
		/// Rule 1 entry. It has the same shape as the enum rule, but uses an `IntegerMatcher`, and
		/// its continuation is label 2.
		/// </summary>
		public Flowable MatchIntegerDeclare(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(exp!=Compound.nil)
			{
				return new MatchSchArgs().apply(
				new SchMatcherFuncList(new IntegerMatcher(env),null),
				exp.car,cframe,env,globals).flatmap(
				new SchMatcherInternalFunction(MigrationSymbols.Sch,new SchMatcherFuncList(new IntegerMatcher(env),null),exp.car,env)).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the arguments after the first as `Rest` for the integer rule.
		/// </summary>
		public Flowable MatchIntegerRest(Compound exp,Frame cframe,Environment env, Globals globals)
		{
				return BindIntegerRest(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindIntegerRest(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest,new SegmentAtom(exp,Compound.nil)));

		}

		/// <summary>
		/// Returns the empty list for any integer match; the bindings are not read.
		/// </summary>
		public Flowable BuildIntegerResult(Environment env, Globals globals)
		{
		      return Compound.nil;
		}
		/// <summary>
		/// Rule 0 entry. Like the other two, it uses a `StringMatcher`, and label 0 binds the
		/// remaining arguments as `Rest`.
		/// </summary>
		public Flowable MatchStringDeclare(Compound exp,Environment env,Globals globals)
		{
			Frame cframe=PairFrame.nil;
			if(exp!=Compound.nil)
			{
				return new MatchSchArgs().apply(
				new SchMatcherFuncList(new StringMatcher(env),null),
				exp.car,cframe,env,globals).flatmap(
				new SchMatcherInternalFunction(MigrationSymbols.Sch,new SchMatcherFuncList(new StringMatcher(env),null),exp.car,env)).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchStringRest(Compound exp,Frame cframe,Environment env, Globals globals)
		{
				return BindStringRest(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindStringRest(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(MigrationSymbols.Rest,new SegmentAtom(exp,Compound.nil)));

		}

		/// <summary>
		/// Builds the string rewrite. It creates a new value with `&amp;String`, runs
		/// `SetIsFromDeclare` on it with the argument list `(TRUE)`, and then returns
		/// `&amp;Declare` with `^` applied to `Sch` and that value, followed by `Rest`.
		/// </summary>
		public Flowable BuildStringFromDeclare(Environment env, Globals globals)
		{
		      // `defineVariable` puts the new value in `env`, so the later lookups in this method
		      // see the same value. `forceAllSolutions` makes the definition happen before the
		      // method continues.
		      env.defineVariable(MigrationSymbols.StringFromDeclare,env.lookupVariable(MigrationSymbols.AmpString).apply(Compound.nil,null,globals)).forceAllSolutions();
		      // The one-element list `(TRUE)` is created once and kept in
		      // `VbUpgradeAtoms.CachedCompound16`, then reused on later calls.
		      MUtils.the_sexecuting(MigrationSymbols.SetIsFromDeclare,env.lookupVariable(MigrationSymbols.StringFromDeclare)).apply((VbUpgradeAtoms.CachedCompound16!=null?VbUpgradeAtoms.CachedCompound16:(VbUpgradeAtoms.CachedCompound16=new Compound(Globals.TRUE,Compound.nil))),null,globals).forceAllSolutions();
		
		   return env.lookupVariable(MigrationSymbols.AmpDeclare).apply(
		  env.lookupVariable(MigrationSymbols.Caret).apply(
		
		  env.lookupVariable(MigrationSymbols.Sch).crossCons(
		  
			 env.lookupVariable(MigrationSymbols.StringFromDeclare).crossCons(
		     Compound.nil)),
		   null, globals).crossCons(
		     env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil)),
		   null, globals);
		
		}

		/// <summary>
		/// Continuation dispatcher. Labels 17, 5, 3 and 1 build a rule's result from the head frame
		/// of a solution. Labels 15, 13, 11, 9 and 8 restart a segment scan one element further on
		/// from the saved frame. Label 6 is the string filter. The other labels continue matching
		/// with `arg` as the current frame.
		/// </summary>
		public override Flowable call(int label,object[]state,Sexp arg)
		{Flowable ret=null;
		switch(label)
		{
			// `InternalFunction.addjoinresult` is set to the adjoined environment just before it
			// is passed in, so the builder reads the bindings of this solution.
			case 17:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				ret= BuildRenamedArgDeclare(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			// `state` holds what `MatchDuplicateArgDeclare` captured: the argument tail, the
			// environment and the globals.
			case 16:
				ret = MatchLibNameAndAlias((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// `state[0]` is the position where the last match was found. Advancing to its `cdr`
			// continues the scan at the next split, with `state[2]` being the frame from before
			// the segment was bound.
			case 15:
				ret = MatchSub1Segment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 14:
				ret = MatchSub2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 13:
				ret = MatchArgs1Segment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 12:
				ret = MatchArgs2((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 11:
				ret = MatchArgs2Segment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 10:
				ret = MatchArgs3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;

			case 9:
				ret = MatchArg21Segment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 8:
				ret = MatchArg11Segment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 7:
				ret = MatchArg12((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Filter step for a multi-valued `IsString` result. The saved frame stream is returned
			// for a non-`FALSE` value and dropped for `FALSE`.
			case 6:
				if(arg!=Globals.FALSE)
					ret=(Flowable)state[0];
				else return KStream.theEmptyStream;
				break;

			// Builds the `&Long` declare for one enum match.
			case 5:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				ret= BuildLongDeclare(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 4:
				ret = MatchEnumRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			
			case 3:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				ret= BuildIntegerResult(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 2:
				ret = MatchIntegerRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 1:
				InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
				ret= BuildStringFromDeclare(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 0:
				ret = MatchStringRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			default:
				break;
		}
		return ret;
		}

		/// <summary>
		/// Selects which of the four rules `apply` runs; values outside 0–3 match nothing.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// `globals` is accepted but not stored; only `env` goes to the base closure.
		/// </summary>
		public DeclareRewriteClosure(int cid,Environment env,Globals globals): base(env)
		{
		  closureid=cid;
		}
		/// <summary>
		/// `args` is the argument list to match. When `exp` is `Callxoperator`, the result is a
		/// lazy stream with one rewrite per match. Otherwise only the head frame of the match is
		/// rewritten, and that result is returned directly.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable ret=null;Flowable cont=null;
			// Cases 3, 2, 1 and 0 pair a matcher with its builder: duplicate argument with renamed
			// declare, enum with long, integer with empty list, string with string-from-declare.
			switch(closureid)
			{
				// Duplicate-argument rule: rename the second of two equal string argument names.
				case 3:
					cont=MatchDuplicateArgDeclare(args,env,globals);
			  if(cont!=KStream.theEmptyStream)
				 {if(exp!=MigrationSymbols.Callxoperator)
					ret=BuildRenamedArgDeclare(env.adjoin((Frame)cont.getHead()),globals);
					else
						ret=cont.flatmap(new GenericInternalFunction(this,17,globals));
				 }
				  break;

				case 2:
					cont=MatchEnumTypeDeclare(args,env,globals);
			  if(cont!=KStream.theEmptyStream)
				 {if(exp!=MigrationSymbols.Callxoperator)
					ret=BuildLongDeclare(env.adjoin((Frame)cont.getHead()),globals);
					else
					    ret=cont.flatmap(new GenericInternalFunction(this,5,globals));
				 }
				  break;
				  
				  

				case 1:
					cont=MatchIntegerDeclare(args, env, globals);
			  if(cont!=KStream.theEmptyStream)
				 {if(exp!=MigrationSymbols.Callxoperator)
					ret=BuildIntegerResult(env.adjoin((Frame)cont.getHead()),globals);
					else
					    ret=cont.flatmap(new GenericInternalFunction(this,3,globals));
				 }
				  break;

				case 0:
					cont=MatchStringDeclare(args, env, globals);
			  if(cont!=KStream.theEmptyStream)
				 {if(exp!=MigrationSymbols.Callxoperator)
					ret=BuildStringFromDeclare(env.adjoin((Frame)cont.getHead()),globals);
					else
					    ret=cont.flatmap(new GenericInternalFunction(this,1,globals));
				 }
				  break;
				default:
					break;
			}
			// With no match, `apply` returns the empty stream in `Callxoperator` mode, and returns
			// `exp` if it is a symbol. Anything else throws `OutOfTheLanguageException`.
			if(cont==KStream.theEmptyStream)
			{
					if(exp==MigrationSymbols.Callxoperator)
						ret=KStream.theEmptyStream;
					else if(exp is SymbolAtom)
							ret=exp;
						 else throw new OutOfTheLanguageException(exp);
			}
			return ret;
		}

		/// <summary>
		/// Copies the rule selection onto a new environment; the `globals` passed is null.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DeclareRewriteClosure(closureid, env, null);
		}

		/// <summary>
		/// Matcher that accepts an expression of type `VbUserType`, binds it as `EnumType`, and
		/// keeps it only when the enum check passes.
		/// </summary>
		[System.Serializable]
		 public class EnumTypeMatcher : SchMatcherFunc
		 {
		  Environment env = null;

		  public EnumTypeMatcher(Environment e)
		  {
		   env = e;
		  }

		  /// <summary>
		  /// Same keep/reject rule as `FilterStringArgName`, applied to `IsLoadedEnum`.
		  /// Multi-valued results go through label 0 of this class.
		  /// </summary>
		  public Flowable FilterEnumType(Flowable matchresult, Environment env, Globals globals)
		  {  
			 if(matchresult==KStream.theEmptyStream)
			   return KStream.theEmptyStream;
		 Flowable cccond=null;
		      cccond=IsLoadedEnum(env.adjoin((Frame) matchresult), globals);
			 if(cccond==KStream.theEmptyStream)
			   cccond=KStream.theEmptyStream;
			 else if(cccond.isSingletonStream())
			   if(cccond!=Globals.FALSE)
				  cccond=matchresult;
			   else
				  cccond=KStream.theEmptyStream;
			 else
			  cccond=cccond.flatmap(new GenericInternalFunction(this,0,matchresult));
		  
		   return cccond;
		  }

		  /// <summary>
		  /// Gives `FALSE` when the head of `AllSkeletonsLoaded` is `FALSE`. Otherwise it calls the
		  /// function bound to `IsAEnum` on the bound `EnumType`.
		  /// </summary>
		  public Flowable IsLoadedEnum(Environment env,
					   Globals globals)
		  {
			 return (env.lookupVariable(MigrationSymbols.AllSkeletonsLoaded).getHead()==Globals.FALSE?Globals.FALSE:
		
			 env.lookupVariable(MigrationSymbols.IsAEnum).apply(
		  
			 env.lookupVariable(MigrationSymbols.EnumType).crossCons(
			  Compound.nil),
			  
			  null,globals)
			  );
		  }

		  /// <summary>
		  /// Rejects anything that is not a `VbUserType` before binding it, so the enum check only
		  /// sees user types.
		  /// </summary>
		  public Flowable BindEnumType(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
			 if(!AMHelper.isType(MigrationSymbols.VbUserType,exp,env,globals))
				return KStream.theEmptyStream;
			 cframe=cframe.addBinding(new Binding(MigrationSymbols.EnumType,exp));
			 return cframe;
		  }

		  /// <summary>
		  /// Label 0 keeps the saved frame stream for each non-`FALSE` test value.
		  /// </summary>
		  public override Flowable call(int label, object[] state, Sexp arg)
		  {
		   Flowable ret = null;

		   switch(label)
		   {
			case 0:
				if(arg==Globals.FALSE)
					return KStream.theEmptyStream;

				ret=(Flowable)state[0];
				break;
		   }
		   return ret;
		  }

		  /// <summary>
		  /// Binds first, then filters. The filter reads `EnumType` from the frame made by the
		  /// binding.
		  /// </summary>
		  public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		    Flowable tmp1 = BindEnumType(exp, cframe, env, globals);
			return FilterEnumType(tmp1, env, globals);
		  }
		 }

		/// <summary>
		/// Matcher for an `&amp;Integer` form with no arguments. It binds the whole form as
		/// `TheInt`, then runs the `ForceIntToShort` check.
		/// </summary>
		[System.Serializable]
		 public class IntegerMatcher : SchMatcherFunc
		 {
		  Environment env = null;

		  public IntegerMatcher(Environment e)
		  {
		   env = e;
		  }

		  /// <summary>
		  /// The check is whatever `ForceShort` returns; `call` label 2 reads it.
		  /// </summary>
		  public Flowable CheckInteger(Environment env,Globals globals)
		  {
			return ForceShort(env,globals);
		  }

		  public Flowable MatchInteger(Sexp exp, Frame cframe, Environment env,Globals globals)
		  {
			return MatchIntegerAndBind(exp,cframe,env,globals);
		  }

		  /// <summary>
		  /// Calls `ForceIntToShort` on `TheInt` and forces all its solutions, then returns
		  /// `Globals.FALSE` whatever that call produced.
		  /// </summary>
		  public Flowable ForceShort(Environment env, Globals globals)
		  {
		     env.lookupVariable(MigrationSymbols.ForceIntToShort).
			 	apply(
		  
			  env.lookupVariable(MigrationSymbols.TheInt).crossCons(
			   Compound.nil),
			   
			   null, globals).forceAllSolutions();
		      return Globals.FALSE;
		  }
		  
		  /// <summary>
		  /// Label 0 binds `TheInt` to `exp` as passed in, i.e. the whole `&amp;Integer` form, not
		  /// its argument list.
		  /// </summary>
		  public Flowable MatchIntegerAndBind(Sexp exp, Frame cframe, Environment env,Globals globals)
		  {
		    Flowable tmp1=null;
		    tmp1=MatchIntegerFunctor(exp, cframe, env, globals);
			return tmp1.flatmap(new GenericInternalFunction(this,0,exp,env,globals));
		  }

		  public Flowable BindTheInt(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
			    cframe=cframe.addBinding(new Binding(MigrationSymbols.TheInt,exp));
			    return cframe;
		  }

		  /// <summary>
		  /// Accepts only an `&amp;Integer` form, and only when it has no arguments.
		  /// </summary>
		  public Flowable MatchIntegerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.AmpInteger))!=null)
			{ 
				return MatchEmptyArgs(((Compound)exp).cdr, cframe, env,globals);
			}
			return KStream.theEmptyStream;
		  }

		  /// <summary>
		  /// A nil argument list succeeds and passes the frame through unchanged; any argument
		  /// fails.
		  /// </summary>
		  public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		  {
			if(exp==Compound.nil)
                        return cframe;
			return KStream.theEmptyStream;
		  }

		  /// <summary>
		  /// Label 2 runs `CheckInteger` on one frame, label 1 filters multi-valued results, and
		  /// label 0 binds `TheInt`.
		  /// </summary>
		  public override Flowable call(int label, object[] state, Sexp arg)
		  {
		   Flowable ret = null;

		   switch(label)
		   {
			case 2:
				{Flowable tmp1=null;
				tmp1=CheckInteger(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
				// Empty rejects. A one-value result returns the frame unless the value is `FALSE`.
				// Several values are flatmapped through label 1.
				if(tmp1==KStream.theEmptyStream)
					ret=KStream.theEmptyStream;
				else if(tmp1.isSingletonStream())
				   if(tmp1!=Globals.FALSE)
					  return arg;
				else
					ret=KStream.theEmptyStream;
				else
					return ret=tmp1.flatmap(new GenericInternalFunction(this,1,arg));
				}
				break;

			case 1:
				if(arg==Globals.FALSE)
					return KStream.theEmptyStream;

				ret=(Flowable)state[0];
				break;
			case 0:
				return BindTheInt((Sexp)state[0],(Frame)arg, (Environment)state[1],(Globals)state[2]);
		   }
		   return ret;
		  }

		  /// <summary>
		  /// Each frame from the form match is checked through label 2 with the environment the
		  /// matcher was called with.
		  /// </summary>
		  public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		    Flowable tmp1=null;
			tmp1=MatchInteger(exp, cframe, env, globals);
		    return tmp1.flatmap(new GenericInternalFunction(this,2,env,globals));
		  }
		 }

		/// <summary>
		/// Matcher for an `&amp;String` form with no arguments. It refuses any expression of type
		/// `VbStringFromDeclare`.
		/// </summary>
		[System.Serializable]
		 public class StringMatcher : SchMatcherFunc
		 {
		  Environment env = null;

		  public StringMatcher(Environment e)
		  {
		   env = e;
		  }

		  /// <summary>
		  /// Checks the form shape first; then label 0 applies the `VbStringFromDeclare` rejection
		  /// to the original `exp`.
		  /// </summary>
		  public Flowable MatchStringNotFromDeclare(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
		  Flowable tmp1=null;
		    tmp1=MatchStringFunctor(exp, cframe, env, globals);
			return tmp1.flatmap(new GenericInternalFunction(this,0,exp,env,globals));
		  }

		  /// <summary>
		  /// Inverts `IsStringFromDeclare`: a string of that type fails, and any other keeps the
		  /// frame.
		  /// </summary>
		  public Flowable RejectFromDeclare(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
			    if(IsStringFromDeclare(exp,cframe, env,globals)!=KStream.theEmptyStream)
			    		return KStream.theEmptyStream;
			    return cframe;
		  }

		  /// <summary>
		  /// Returns the frame when `exp` has type `VbStringFromDeclare`, and the empty stream
		  /// otherwise.
		  /// </summary>
		  public Flowable IsStringFromDeclare(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
			    if(!AMHelper.isType(MigrationSymbols.VbStringFromDeclare,exp,env,globals))
			    	return KStream.theEmptyStream;
			    return cframe;
		  }

		  /// <summary>
		  /// Accepts only an `&amp;String` form with an empty argument list.
		  /// </summary>
		  public Flowable MatchStringFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.AmpString))!=null)
			{ 
				return MatchEmptyArgs(((Compound)exp).cdr, cframe, env,globals);
			}
			return KStream.theEmptyStream;
		  }

		  public Flowable MatchEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		  {
			if(exp==Compound.nil)
                        return cframe;
			return KStream.theEmptyStream;
		  }

		  /// <summary>
		  /// Label 0 is the only continuation; it runs the declare-origin rejection on the original
		  /// expression.
		  /// </summary>
		  public override Flowable call(int label, object[] state, Sexp arg)
		  {
		   Flowable ret = null;

		   switch(label)
		   {
			case 0:
				return ret=RejectFromDeclare((Sexp)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
		   }
		   return ret;
		  }

		  /// <summary>
		  /// Both the shape check and the rejection are done inside `MatchStringNotFromDeclare`.
		  /// </summary>
		  public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
		  {
			return MatchStringNotFromDeclare(exp, cframe, env, globals);
		  }
		 }
	}
}
