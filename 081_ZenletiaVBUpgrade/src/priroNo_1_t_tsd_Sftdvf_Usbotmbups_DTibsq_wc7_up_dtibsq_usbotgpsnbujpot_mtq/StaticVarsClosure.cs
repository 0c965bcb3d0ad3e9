/*
 * Rewrites matched s-expression forms in four modes chosen by closureid. A one-argument form
 * becomes a call to a date-parse function. A method form gets its first attribute list moved up
 * beside the leading ones. Constructor and destructor forms have static variable declarations
 * lifted out of the body into a shared variable list. Each mode has a Match step, which turns the
 * argument list into binding frames (a Frame for one result, KStream.theEmptyStream for none, or a
 * stream of frames), and a Build step, which reads those bindings back from the adjoined
 * environment. Multi-result steps resume through GenericInternalFunction or GenericPromise objects
 * whose integer label must match a case in the owning call method.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// A closure atom that keeps its environment through the ClosureAtom base. apply matches
	/// against that environment, and each Build step runs with the environment extended by one
	/// result frame, so the pattern variables are visible by their TransformationSymbols names.
	/// </summary>
	[System.Serializable]
	public class StaticVarsClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument, because the test fails for an empty list and for any list
		/// with a second element. So (v) binds ValueName to v and returns that one-binding frame,
		/// while () and (v w) give the empty stream.
		/// </summary>
		public       Flowable MatchDateParseArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame1 = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame1 = frame1.addBinding(new Binding(TransformationSymbols.ValueName, (Flowable) exp.car));
				return frame1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}


		
		/// <summary>
		/// Assembles Call applied to the two-element list (Id(CutUnsecureNamespace(FALSE,
		/// DateTimeParseName)), ParamMarker(value)), where value is the ValueName binding. Each
		/// crossCons onto Compound.nil wraps one result as a one-element argument list, and the
		/// middle crossCons joins the two call arguments.
		/// </summary>
		public       Flowable BuildDateParseCall(Environment env, Globals globals)
		{
			Flowable flowable1 = env.lookupVariable(TransformationSymbols.Call);
			Flowable flowable2 = env.lookupVariable(TransformationSymbols.Id);
			Flowable flowable3 = env.lookupVariable(TransformationSymbols.CutUnsecureNamespace);
            Compound compound;
			// The constant argument list (FALSE DateTimeParseName) is built on the first call and
			// kept in the static KnownAtoms.CompoundSlot1. Later calls, from any instance, reuse
			// that same compound object.
			if(KnownAtoms.CompoundSlot1 != null) compound = KnownAtoms.CompoundSlot1; else {
			compound = 
				(Compound)
				new Compound(Globals.FALSE,
				new Compound(KnownAtoms.DateTimeParseName,(Compound) Compound.nil));
			KnownAtoms.CompoundSlot1 = compound;} 
			return 
				flowable1.apply(
				flowable2.apply(
				flowable3.apply(
				compound,
				null, globals)
				.crossCons((Flowable)Compound.nil),
				null, globals)
				.crossCons(
				env.lookupVariable(TransformationSymbols.ParamMarker)
				.apply(
				env.lookupVariable(TransformationSymbols.ValueName)
				.crossCons((Flowable)Compound.nil),
				null, globals)
				.crossCons((Flowable)Compound.nil))
				, 
				null, globals);
        }
        
		/// <summary>
		/// Matches the method arguments as four consecutive parts bound in one frame: Attrs is the
		/// leading run of AttributeList nodes, NotAttrs is the following run of other nodes,
		/// AttrContent holds the arguments of the next AttributeList, and Rest holds everything
		/// after it. Both runs are greedy and may be empty, but an AttributeList must follow the
		/// non-attribute run. Example: (A1 x y A2 z) gives Attrs=(A1), NotAttrs=(x y),
		/// AttrContent=A2's arguments, Rest=(z). (A1 A2) fails, because both lists are taken as
		/// leading and nothing remains.
		/// </summary>
		public       Flowable MatchMethodArgs(Compound exp, Environment env, Globals globals)
		{
            Frame frame1 = PairFrame.nil;
			return MatchLeadingAttrs(exp, exp, frame1,
				env, globals);
        }
		
		/// <summary>
		/// Binds Attrs to a SegmentAtom that starts at iseg and whose end moves forward with setEnd
		/// after each consumed element, so the frame handed on covers the whole run. Elements are
		/// tested against oframe, the frame without Attrs. The run stops at the first element that
		/// is not an AttributeList or at the end of the list.
		/// </summary>
		public Flowable MatchLeadingAttrs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable newres = null;
			Frame oframe = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Attrs,(Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((newres = MatchLeadingAttr(exp.car, oframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A test that yields several frames cannot be followed inside this loop. The
					// scan is resumed once per frame through label 8 of call, which re-enters this
					// method with the same iseg and that frame.
					if (!newres.isSingletonStream())
					{
						return newres.flatmap(
							new GenericInternalFunction(this,8,exp,iseg,env,globals));
					}
					else
					{
						// A single result is unpacked and the scan goes on in place. The item
						// frame serves only for testing later elements; the continuation below
						// receives cframe with its Attrs binding.
						oframe =(Frame) newres.getHead();
					}
				}
				else
				{
					// The first non-attribute element ends the run; at this point Attrs already
					// spans everything before it.
					return MatchAfterLeadingAttrs(exp, cframe, env, globals);
				}
				sa.setEnd(exp);
			}
			return MatchAfterLeadingAttrs(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// An element belongs to the leading run when it is an AttributeList node. Its contents are
		/// not constrained, since every item is accepted.
		/// </summary>
		public       Flowable MatchLeadingAttr(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			return MatchLeadingAttrList(exp, cframe, env, globals);
		}
		
		public Flowable MatchAfterLeadingAttrs(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			  // The non-attribute run starts exactly where the attribute run stopped, so exp is
			  // also the start of its segment.
			  return MatchNotAttrs(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Uses the same scan shape as MatchLeadingAttrs, inverted. It consumes elements for which
		/// MatchNotAttr succeeds, binds the run to NotAttrs, and resumes multi-frame results
		/// through label 7. The first AttributeList, or the end of the list, is then handed to
		/// MatchAttrListAndRest.
		/// </summary>
		public Flowable MatchNotAttrs(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			Flowable newres = null;
			Frame oframe = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.NotAttrs,(Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((newres = MatchNotAttr(exp.car, oframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (!newres.isSingletonStream())
					{
						return newres.flatmap(
							new GenericInternalFunction(this,7,exp,iseg,env,globals));
					}
					else
					{
						oframe =(Frame) newres.getHead();
					}
				}
				else
				{
					return MatchAttrListAndRest(exp, cframe, env, globals);
				}
				sa.setEnd(exp);
			}
			return MatchAttrListAndRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds, returning cframe unchanged, exactly when the element is not an AttributeList
		/// node. An AttributeList with any content satisfies MatchAnyAttrList and so makes this
		/// test fail.
		/// </summary>
		public       Flowable MatchNotAttr(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			if (!(MatchAnyAttrList(exp, cframe, env, globals) == KStream.theEmptyStream))
		  {
			return KStream.theEmptyStream;
		  }
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Reaching the end of the list here means no AttributeList followed the non-attribute run,
		/// so the whole method match fails. Otherwise the head must be an AttributeList, and each
		/// frame it yields is extended with Rest through label 6.
		/// </summary>
		public Flowable MatchAttrListAndRest(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchAttrList(exp.car, cframe, env,
					globals).flatmap(
						new GenericInternalFunction(this,6,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRestSegment(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest is a segment from exp through the end of the list. It is empty when the
		/// AttributeList was the last argument.
		/// </summary>
		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.Rest,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		public       Flowable MatchAttrList(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			 
			// wfeFunctorCheckExpression gives null for a node whose functor is not AttributeList;
			// otherwise the result is used as a Compound whose cdr holds the node's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.AttributeList)) != null)
				return MatchAttrContent(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchAttrContent(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindAttrContent(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// AttrContent keeps the attribute arguments as a segment, not the AttributeList node
		/// itself, so BuildReorderedMethod rebuilds the node around them.
		/// </summary>
		public Flowable BindAttrContent(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(
					new Binding(TransformationSymbols.AttrContent,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		/// <summary>
		/// Serves only as a test inside MatchNotAttr. It accepts any AttributeList node and returns
		/// cframe without new bindings.
		/// </summary>
		public       Flowable MatchAnyAttrList(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
             
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.AttributeList)) != null)
				return MatchAnyAttrListArgs(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchAnyAttrListArgs(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return MatchAnyAttrListItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Every item matches, because MatchAnyAttrListItem returns its frame, so the loop runs to
		/// the end of the list and MatchAnyAttrListEnd then succeeds. Label 5 resumes the scan if
		/// an item yields several frames.
		/// </summary>
		public Flowable MatchAnyAttrListItems(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			Flowable newres = null;

			Frame oframe = cframe;
			while (exp != Compound.nil)
			{
				if ((newres = MatchAnyAttrListItem(exp.car, oframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (!newres.isSingletonStream())
					{
						return newres.flatmap(
							new GenericInternalFunction(this,5,exp,iseg,env,globals));
					}
					else
					{
						oframe =(Frame) newres.getHead();
					}
				}
				else
				{
					return MatchAnyAttrListEnd(exp, cframe, env, globals);
				}
			}
			return MatchAnyAttrListEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any item and adds no bindings.
		/// </summary>
		public Flowable MatchAnyAttrListItem(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe;
		}
		
		public Flowable MatchAnyAttrListEnd(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			 
			// Succeeds only once every item has been consumed; a leftover tail would mean an item
			// was rejected.
			if(exp == Compound.nil)
			{
			return cframe;
		  }
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public       Flowable MatchLeadingAttrList(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			 
			// Has the same structure as MatchAnyAttrList. It is reached through MatchLeadingAttr,
			// and label 4 resumes its item scan.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.AttributeList)) != null)
				return MatchLeadingAttrListArgs(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchLeadingAttrListArgs(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return MatchLeadingAttrListItems(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchLeadingAttrListItems(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			Flowable newres = null;
			
			Frame oframe = cframe;
			while (exp != Compound.nil)
			{
				if ((newres = MatchLeadingAttrListItem(exp.car, oframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (!newres.isSingletonStream())
					{
						return newres.flatmap(
							new GenericInternalFunction(this,4,exp,iseg,env,globals));
					}
					else
					{
						oframe =(Frame) newres.getHead();
					}
				}
				else
				{
					return MatchLeadingAttrListEnd(exp, cframe, env, globals);
				}
			}
			return MatchLeadingAttrListEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any item unchanged, so the leading run is decided only by the AttributeList
		/// functor check.
		/// </summary>
		public Flowable MatchLeadingAttrListItem(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe;
		}
		
		public Flowable MatchLeadingAttrListEnd(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
			return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public       Flowable BuildReorderedMethod(Environment env, Globals globals)
		{
			// Rebuilds the method arguments in this order: the Attrs elements, a fresh
			// AttributeList holding the AttrContent elements, then the NotAttrs and Rest elements.
			// Segments are joined with crossAppend and the rebuilt node with crossCons. With the
			// MatchMethodArgs example, (A1 x y A2 z) becomes Method(A1, AttributeList(A2's
			// arguments), x, y, z).
			return 
			env.lookupVariable(TransformationSymbols.Method).apply(
				env.lookupVariable(TransformationSymbols.Attrs).crossAppend(
						env.lookupVariable(TransformationSymbols.AttributeList).apply(
							env.lookupVariable(TransformationSymbols.AttrContent).crossAppend((Flowable)Compound.nil),null, globals)
						.crossCons(
							env.lookupVariable(TransformationSymbols.NotAttrs).crossAppend(
								env.lookupVariable(TransformationSymbols.Rest).crossAppend((Flowable)Compound.nil))))
		, null, globals);
		}
		
		/// <summary>
		/// Needs at least three arguments: the first is bound to NameValue, the second to Args, and
		/// the third is the body. If any of them is missing, the result is the empty stream. The
		/// body goes through MatchSchArgs with a DestructorBodyMatcher and then through a
		/// SchMatcherInternalFunction for Sch. Each resulting frame then gets Modifiers, bound
		/// through label 2.
		/// </summary>
		public       Flowable MatchDestructorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame1 = PairFrame.nil;
			bool isnotnil = exp != Compound.nil;
			if ( isnotnil )
			{
				frame1 = frame1.addBinding(new Binding(TransformationSymbols.NameValue, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isnotnil = exp != Compound.nil;
			if ( isnotnil )
			{
				frame1 = frame1.addBinding(new Binding(TransformationSymbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isnotnil = exp != Compound.nil;
			if ( isnotnil )
			{
				// Two DestructorBodyMatcher instances are created, one for MatchSchArgs and one
				// for the SchMatcherInternalFunction. Both capture the same env.
				return new MatchSchArgs().apply(
					new SchMatcherFuncList(
						new StaticVarsClosure.DestructorBodyMatcher(env),null), exp.car, frame1,
					env, globals).flatmap( 
					new SchMatcherInternalFunction(TransformationSymbols.Sch,
						new SchMatcherFuncList(
							new StaticVarsClosure.DestructorBodyMatcher(env),null),
						exp.car, env))
					.flatmap(
					new GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchDestructorModifiers(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindDestructorModifiers(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Modifiers covers every argument after the body, and is empty when the body is the last
		/// argument.
		/// </summary>
		public Flowable BindDestructorModifiers(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.Modifiers,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		/// <summary>
		/// Serves as the build entry for apply and for call label 3. It delegates entirely to
		/// BuildDestructorWithSharedVars.
		/// </summary>
		public       Flowable BuildDestructor(Environment env, Globals globals)
		{
			return
			BuildDestructorWithSharedVars(env, globals);
			}
		
		/// <summary>
		/// Passes (NameValue, Segment(), VarDecls, STwo) to the function bound to
		/// ChangeNamesOfStaticVars and keeps the head of its result. That head must be an Epair
		/// with two arguments, which become NewVarDecls and NewS2. The output is a Seq of two
		/// nodes. The first is a VariableList of Shared() followed by the NewVarDecls elements. The
		/// second is a ClassDestructor of NameValue, Args, a Caret node wrapping Sch and a Seq of
		/// SOne followed by NewS2, and then the Modifiers.
		/// </summary>
		public       Flowable BuildDestructorWithSharedVars(Environment env, Globals globals)
		{
			// VarDecls and STwo are attached with crossCons, so each one forms a single argument
			// of the renaming call.
			Sexp lvv = 
			env.lookupVariable(TransformationSymbols.ChangeNamesOfStaticVars).apply(
				env.lookupVariable(TransformationSymbols.NameValue).crossCons(
						env.lookupVariable(TransformationSymbols.Segment).apply((Compound)Compound.nil ,null, globals)
						.crossCons(
							env.lookupVariable(TransformationSymbols.VarDecls).crossCons(
								env.lookupVariable(TransformationSymbols.STwo).crossCons((Flowable)Compound.nil)))),
				null, globals).getHead();
			
			
			Flowable tlv = null;
			Frame frame1 = PairFrame.nil;
			if (
			(tlv = MatchDestructorEpair(lvv, frame1, env, globals)) != KStream.theEmptyStream)
			{
				// The Epair bindings are layered over env, so the build below reads NewVarDecls
				// and NewS2 together with the match bindings.
				env = env.adjoin((Frame)tlv.getHead());
				return 
				env.lookupVariable(TransformationSymbols.Seq).apply(
					env.lookupVariable(TransformationSymbols.VariableList).apply(
						env.lookupVariable(TransformationSymbols.Shared).apply(
							(Compound)Compound.nil,null, globals)
						.crossCons(
							env.lookupVariable(TransformationSymbols.NewVarDecls).crossAppend(
								(Flowable)Compound.nil)),
						null, globals)
					.crossCons(
						env.lookupVariable(TransformationSymbols.ClassDestructor).apply(
							env.lookupVariable(TransformationSymbols.NameValue).crossCons(
								env.lookupVariable(TransformationSymbols.Args).crossCons(
									env.lookupVariable(TransformationSymbols.Caret).apply(
										env.lookupVariable(TransformationSymbols.Sch).crossCons(
											env.lookupVariable(TransformationSymbols.Seq).apply(
												env.lookupVariable(TransformationSymbols.SOne).crossAppend(
													env.lookupVariable(TransformationSymbols.NewS2).crossAppend(
														(Flowable)Compound.nil)),
												null, globals).crossCons((Flowable)Compound.nil)),
										null, globals).crossCons(
										env.lookupVariable(TransformationSymbols.Modifiers).crossAppend((Flowable)Compound.nil))))
							, null, globals).crossCons((Flowable)Compound.nil))	
						, null, globals);
				
			}
			else
			{
				// Any other shape returned by the renaming step aborts the rewrite with an
				// OutOfTheLanguageException carrying MatchCaseKeyword, rather than returning an
				// empty stream.
				throw new OutOfTheLanguageException( KnownAtoms.MatchCaseKeyword);
			}
		}
		
		
		public       Flowable MatchDestructorEpair(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
             
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Epair)) != null)
				return BindDestructorEpair(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindDestructorEpair(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// The length must be exactly 2. (decls body) binds NewVarDecls=decls and NewS2=body,
			// while one or three arguments give the empty stream, which the caller turns into an
			// exception.
			if(exp.Length() == 2)
			{
		  	cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.NewVarDecls,(Flowable) exp.car));
		  	exp = exp.cdr;
		  	cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.NewS2,(Flowable) exp.car));
		  	exp = exp.cdr;
		  	return cframe;
		  }
		  else
		  {
			return KStream.theEmptyStream;
			}	
		}
		
		/// <summary>
		/// Matches the same three-argument shape as MatchDestructorArgs. The body is checked with
		/// ConstructorBodyMatcher, and the trailing Modifiers are bound through label 0.
		/// </summary>
		public       Flowable MatchConstructorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame1 = PairFrame.nil;
			bool isnotnil = exp != Compound.nil;
			if ( isnotnil )
			{
				frame1 = frame1.addBinding(new Binding(TransformationSymbols.NameValue, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isnotnil = exp != Compound.nil;
			if ( isnotnil )
			{
				frame1 = frame1.addBinding(new Binding(TransformationSymbols.Args, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			isnotnil = exp != Compound.nil;
			if ( isnotnil )
			{
				return new MatchSchArgs().apply(
					new SchMatcherFuncList(
						new StaticVarsClosure.ConstructorBodyMatcher(env),null), exp.car, frame1,
					env, globals).flatmap( 
					new SchMatcherInternalFunction(TransformationSymbols.Sch,
						new SchMatcherFuncList(
							new StaticVarsClosure.ConstructorBodyMatcher(env),null),
						exp.car, env))
					.flatmap(
					new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchConstructorModifiers(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindConstructorModifiers(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConstructorModifiers(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.Modifiers,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		/// <summary>
		/// Serves as the build entry for apply and for call label 1, delegating entirely to
		/// BuildConstructorWithSharedVars.
		/// </summary>
		public       Flowable BuildConstructor(Environment env, Globals globals)
		{
			return
			BuildConstructorWithSharedVars(env, globals);
			}
		
		/// <summary>
		/// Works step for step like BuildDestructorWithSharedVars. The only difference is that the
		/// rebuilt member node is a ClassConstructor.
		/// </summary>
		public       Flowable BuildConstructorWithSharedVars(Environment env, Globals globals)
		{
			Sexp lvv = 
			env.lookupVariable(TransformationSymbols.ChangeNamesOfStaticVars).apply(
				env.lookupVariable(TransformationSymbols.NameValue).crossCons(
						env.lookupVariable(TransformationSymbols.Segment).apply((Compound)Compound.nil ,null, globals)
						.crossCons(
							env.lookupVariable(TransformationSymbols.VarDecls).crossCons(
								env.lookupVariable(TransformationSymbols.STwo).crossCons((Flowable)Compound.nil)))),
				null, globals).getHead();
			
			
			Flowable tlv = null;
			Frame frame1 = PairFrame.nil;
			if (
			(tlv = MatchConstructorEpair(lvv, frame1, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)tlv.getHead());
				return 
				env.lookupVariable(TransformationSymbols.Seq).apply(
					env.lookupVariable(TransformationSymbols.VariableList).apply(
						env.lookupVariable(TransformationSymbols.Shared).apply(
							(Compound)Compound.nil,null, globals)
						.crossCons(
							env.lookupVariable(TransformationSymbols.NewVarDecls).crossAppend(
								(Flowable)Compound.nil)),
						null, globals)
					.crossCons(
						env.lookupVariable(TransformationSymbols.ClassConstructor).apply(
							env.lookupVariable(TransformationSymbols.NameValue).crossCons(
								env.lookupVariable(TransformationSymbols.Args).crossCons(
									env.lookupVariable(TransformationSymbols.Caret).apply(
										env.lookupVariable(TransformationSymbols.Sch).crossCons(
											env.lookupVariable(TransformationSymbols.Seq).apply(
												env.lookupVariable(TransformationSymbols.SOne).crossAppend(
													env.lookupVariable(TransformationSymbols.NewS2).crossAppend(
														(Flowable)Compound.nil)),
												null, globals).crossCons((Flowable)Compound.nil)),
										null, globals).crossCons(
										env.lookupVariable(TransformationSymbols.Modifiers).crossAppend((Flowable)Compound.nil))))
							, null, globals).crossCons((Flowable)Compound.nil))	
						, null, globals);
				
			}
			else
			{
				// Raised when ChangeNamesOfStaticVars does not return a two-argument Epair at its
				// head.
				throw new OutOfTheLanguageException( KnownAtoms.MatchCaseKeyword);
			}
		}
		
		
		public       Flowable MatchConstructorEpair(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
             
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Epair)) != null)
				return BindConstructorEpair(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindConstructorEpair(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// Follows the same two-argument rule as BindDestructorEpair: first NewVarDecls, then
			// NewS2.
			if(exp.Length() == 2)
			{
		  	cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.NewVarDecls,(Flowable) exp.car));
		  	exp = exp.cdr;
		  	cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.NewS2,(Flowable) exp.car));
		  	exp = exp.cdr;
		  	return cframe;
		  }
		  else
		  {
			return KStream.theEmptyStream;
			}	
		}

		/// <summary>
		/// Acts as the continuation dispatcher for the GenericInternalFunction objects made in this
		/// class. label picks the step, state holds the values given at creation in the same order,
		/// and arg is the frame produced so far. Labels 9, 3 and 1 come from apply's CallXOperator
		/// path and carry only globals; they build from this closure's env adjoined with the head
		/// of arg. The other labels resume matching with arg as the current frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable newres = null;
			switch (label)
			{
			case 9:
    // The adjoined environment passes through the static InternalFunction.addjoinresult field
    // before the build uses it.
    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				newres = BuildReorderedMethod(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 8:
				// For label 8, state is (remaining list, segment start, env, globals) as captured
				// in MatchLeadingAttrs. Labels 7, 5 and 4 use the same layout for their own scans.
				newres = MatchLeadingAttrs((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 7:
				newres = MatchNotAttrs((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 6:
				// For label 6, state is (elements after the AttributeList, env, globals), and Rest
				// is bound on the frame in arg. Labels 2 and 0 bind Modifiers with the same
				// layout.
				newres = MatchRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 5:
				newres = MatchAnyAttrListItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 4:
				newres = MatchLeadingAttrListItems((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 3:
    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				newres = BuildDestructor(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 2:
				newres = MatchDestructorModifiers((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				newres = BuildConstructor(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				newres = MatchConstructorModifiers((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			// An unknown label leaves newres null.
			return newres;
		}

        /// <summary>
        /// Selects the rewrite in apply: 0 constructor, 1 destructor, 2 method, 3 date-parse call.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env reaches the ClosureAtom base; closureid selects the rewrite.
        /// </summary>
        public StaticVarsClosure(int cid,Environment env,Globals globals)
            : base(env)
        {
			closureid = cid;
        }

	/// <summary>
	/// args is the list to match, and exp decides the outcome. When exp is CallXOperator, modes 0
	/// to 2 build one result per matching frame via flatmap (labels 1, 3 and 9), and a failed match
	/// gives the empty stream. Otherwise only the head frame is built. In that case a failed match
	/// returns exp itself when it is a SymbolAtom, and throws OutOfTheLanguageException for any
	/// other exp.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
            Flowable res = null,outres = null;
            switch (closureid)
            {
				// Mode 3 has no CallXOperator branch, so a successful match always builds from the
				// head frame, even when exp is CallXOperator.
				case 3: {
					outres = MatchDateParseArgs(args, env, globals);
					if (outres != KStream.theEmptyStream)
					{ res = BuildDateParseCall(env.adjoin((Frame)outres.getHead()), globals); };
					break;
				}
				case 2: {
					outres = MatchMethodArgs(args, env, globals);
					if (outres != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{ res = BuildReorderedMethod(env.adjoin((Frame)outres.getHead()), globals); }
						else
						{
							res = outres.flatmap(
    new GenericInternalFunction(this, 9, globals));
						}
					};
					break;
				}
				case 1: {
					outres = MatchDestructorArgs(args, env, globals);
					if (outres != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{ res = BuildDestructor(env.adjoin((Frame)outres.getHead()), globals); }
						else
						{
							res = outres.flatmap(
    new GenericInternalFunction(this, 3, globals));
						}
					};
					break;
				}
				case 0: {
					outres = MatchConstructorArgs(args, env, globals);
					if (outres != KStream.theEmptyStream)
					{
						if (exp != TransformationSymbols.CallXOperator)
						{ res = BuildConstructor(env.adjoin((Frame)outres.getHead()), globals); }
						else
						{
							res = outres.flatmap(
    new GenericInternalFunction(this, 1, globals));
						}
					};
					break;
				}
            }
			// Failure is judged on outres, the match result. A build that itself returns the empty
			// stream is passed through unchanged.
			if (outres == KStream.theEmptyStream)
			{
				if (exp == TransformationSymbols.CallXOperator)
               { res = KStream.theEmptyStream; }
				else {
					// A symbol given as exp serves as the fallback result when the arguments do
					// not fit the pattern.
					if (exp is SymbolAtom)
					{ res = exp; }
					else
					{ throw new OutOfTheLanguageException(exp); };
				}
		 }
		    return res;
		}

        /// <summary>
        /// A copy keeps closureid but binds to the given env. The null globals is never kept by the
        /// constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StaticVarsClosure(closureid, env, (Globals)null);
        }
		/// <summary>
		/// Body matcher handed to MatchSchArgs by MatchDestructorArgs. It accepts a Seq node that
		/// has, somewhere among its arguments, a VariableList whose first argument is a Static node
		/// with no arguments. It binds SOne to the elements before that node, VarDecls to its
		/// remaining arguments, and STwo to the elements after it. Example: Seq(a,
		/// VariableList(Static, d1, d2), b) gives SOne=(a), VarDecls=(d1 d2), STwo=(b).
		/// </summary>
		[System.Serializable]
        public class DestructorBodyMatcher : SchMatcherFunc
        {
            private Environment env = (Environment)null;

            public DestructorBodyMatcher(Environment e)
            {
                this.env = e;
            }

            
		public       Flowable MatchSeq(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			 
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Seq)) != null)
				return MatchSeqArgs(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSeqArgs(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return MatchStaticDecls(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position in turn as the place of the static VariableList, with SOne growing
		/// through setEnd to cover the skipped elements. At the first position that matches, its
		/// frames are interleaved with a GenericPromise. Through label 2, that promise restarts the
		/// search one element further on from oframe, so every matching position is offered lazily,
		/// not just the first.
		/// </summary>
		public Flowable MatchStaticDecls(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			Flowable newres = null;

			Frame oframe = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne,(Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((newres = MatchStaticListAndRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return newres.interleave(
						new GenericPromise(this,2,exp, iseg, oframe,env,globals));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// Reached only when no position matched; exp is nil by now, so this returns the empty
			// stream.
			return MatchStaticListAndRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element at exp must be a VariableList. Each frame it yields is extended through
		/// label 1 with STwo, the elements after it.
		/// </summary>
		public Flowable MatchStaticListAndRest(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchVariableList(exp.car, cframe, env,
					globals).flatmap(
						new GenericInternalFunction(this,1,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTail(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.STwo,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		public       Flowable MatchVariableList(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
             
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.VariableList)) != null)
				return MatchVariableListArgs(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty VariableList fails. Otherwise its first argument must be a bare Static node,
		/// and the remaining arguments become VarDecls through label 0.
		/// </summary>
		public Flowable MatchVariableListArgs(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchStatic(exp.car, cframe, env,
					globals).flatmap(
						new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchVarDecls(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindVarDecls(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindVarDecls(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.VarDecls,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		public       Flowable MatchStatic(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
             
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Static)) != null)
				return MatchStaticEnd(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchStaticEnd(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// Static must carry no arguments, so Static(x) is rejected.
			if(exp == Compound.nil)
			{
			return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// For label 2, state is (position, segment start, frame without SOne, env, globals) from
		/// the GenericPromise, and taking cdr skips the position already tried. Labels 1 and 0 take
		/// the current frame from arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable newres = null;
			switch (label)
			{
			case 2:
				newres = MatchStaticDecls(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 1:
				newres = MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 0:
				newres = MatchVarDecls((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return newres;
		}
            /// <summary>
            /// Entry point for the schema matcher: the whole body must be a Seq node.
            /// </summary>
            public override Flowable match(Sexp exp,Frame cframe, Environment env, Globals globals)
            {
                return this.MatchSeq(exp, cframe, env, globals);
            }
        }
		/// <summary>
		/// Matches exactly as DestructorBodyMatcher does, member for member, and is used by
		/// MatchConstructorArgs. Both bind SOne, VarDecls and STwo in the same way, which the
		/// shared build steps read.
		/// </summary>
		[System.Serializable]
        public class ConstructorBodyMatcher : SchMatcherFunc
        {
            private Environment env = (Environment)null;

            public ConstructorBodyMatcher(Environment e)
            {
                this.env = e;
            }

            
		public       Flowable MatchSeq(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
			 
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Seq)) != null)
				return MatchSeqArgs(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSeqArgs(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return MatchStaticDecls(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks positions lazily as in DestructorBodyMatcher.MatchStaticDecls: SOne grows with
		/// setEnd, and later positions come from the label 2 GenericPromise.
		/// </summary>
		public Flowable MatchStaticDecls(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			Flowable newres = null;

			Frame oframe = cframe;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.SOne,(Flowable) sa));
			while (exp != Compound.nil)
			{
				if ((newres = MatchStaticListAndRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return newres.interleave(
						new GenericPromise(this,2,exp, iseg, oframe,env,globals));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchStaticListAndRest(exp, cframe, env, globals);
		}
		
		public Flowable MatchStaticListAndRest(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchVariableList(exp.car, cframe, env,
					globals).flatmap(
						new GenericInternalFunction(this,1,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTail(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTail(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.STwo,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		public       Flowable MatchVariableList(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
             
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.VariableList)) != null)
				return MatchVariableListArgs(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchVariableListArgs(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// Requires a non-empty VariableList whose head is a bare Static node, and binds the
			// rest as VarDecls.
			if(exp != Compound.nil)
			{
				return MatchStatic(exp.car, cframe, env,
					globals).flatmap(
						new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchVarDecls(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			return BindVarDecls(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindVarDecls(Compound exp, Compound iseg, Frame cframe,
			Environment env, Globals globals)
		{
			  return cframe = cframe.addBinding(
			    new Binding(TransformationSymbols.VarDecls,new SegmentAtom(exp,(Compound)Compound.nil)));
		}
		
		public       Flowable MatchStatic(Sexp exp, Frame cframe,
			Environment env, Globals globals)
		{
             
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Static)) != null)
				return MatchStaticEnd(((Compound)exp).cdr, cframe, env, globals);
			  else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchStaticEnd(Compound exp, Frame cframe,
			Environment env, Globals globals)
		{
			// Rejects a Static node that carries any arguments.
			if(exp == Compound.nil)
			{
			return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same label layout as DestructorBodyMatcher.call: label 2 restarts one position
		/// further on, label 1 binds STwo, and label 0 binds VarDecls.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable newres = null;
			switch (label)
			{
			case 2:
				newres = MatchStaticDecls(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 1:
				newres = MatchTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 0:
				newres = MatchVarDecls((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return newres;
		}
            /// <summary>
            /// The whole constructor body must be a Seq node for the match to start.
            /// </summary>
            public override Flowable match(Sexp exp,Frame cframe, Environment env, Globals globals)
            {
                return this.MatchSeq(exp, cframe, env, globals);
            }
        }
    }
}
