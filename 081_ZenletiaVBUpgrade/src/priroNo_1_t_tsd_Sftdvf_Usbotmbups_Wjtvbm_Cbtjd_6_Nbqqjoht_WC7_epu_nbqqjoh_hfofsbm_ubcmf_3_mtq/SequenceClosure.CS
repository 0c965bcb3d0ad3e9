using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
    [System.Serializable()]
    public class SequenceClosure: ClosureAtom
    {
        public int closureid = 0;
        public SequenceClosure(int cid, Environment env, Globals globals): base(env) {
            closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
                Flowable ret = null; 
                Flowable temp = null; 
                switch (closureid) {
                    case 3: 
                        temp = BindSingleArgument(args, env, globals);
                        if (temp != KStream.theEmptyStream) {
                            ret = EvaluateBoundArgument((env.adjoin(((Frame)(object)temp.getHead()))), globals);
                        }
                        break;
                    case 2: 
                        temp = BindHeadFrame(args, env, globals);
                        if (temp != KStream.theEmptyStream) {
                            ret = EvaluateHeadFrame((env.adjoin(((Frame)(object)temp.getHead()))), globals);
                        }
                        break;
                    case 1: 
                        temp = BindCondFrame(args, env, globals);
                        if (temp != KStream.theEmptyStream) {
                            ret = EvaluateCondFrame((env.adjoin(((Frame)(object)temp.getHead()))), globals);
                        }
                        break;
                    case 0: 
                        temp = BindPredicateFrame(args, env, globals);
                        if (temp != KStream.theEmptyStream) {
                            ret = EvaluateRestFrame((env.adjoin(((Frame)(object)temp.getHead()))), globals);
                        }
                        break;
                }
                if (temp == KStream.theEmptyStream) {
                    if (exp == SymbolRegistry.NoMatchMarker) {
                        ret = KStream.theEmptyStream;
                    } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        ret = exp;
                    } else{
				        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			        }
                }
                return ret;
    }
        public override ClosureAtom getcopy(Environment env) {
            return new SequenceClosure(closureid, env, null);
        }
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch (label) {
                case 3:
                    ret = BindOperandsInFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    ret = BindBodyFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    ret = BindAlternativeFrame((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    ret = BindConsequentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return ret;
    }
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame rib = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                rib = rib.addBinding(new Binding(SymbolRegistry.ExpressionVariable, ((Flowable)(object)exp.car)));
                return rib;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable EvaluateBoundArgument(Environment env, Globals globals) {
            return EvaluateOperatorChain ( env, globals );
        }
        public Flowable EvaluateOperatorChain(Environment env, Globals globals) {
            Sexp memberargs = env.lookupVariable(SymbolRegistry.ExpressionVariable).getHead();
		    Flowable rib = null; Frame cframe = PairFrame.nil; 
            if (!((rib = (MatchOperatorHead(memberargs, cframe, env, globals)))==(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(object)rib.getHead()));
                Compound newName = VbPropertyNames.ReservedCompound77;
                if (newName == null) {
                    newName = new Compound((Sexp)VbPropertyNames.SelectionLengthMemberName, Compound.nil);
                    VbPropertyNames.ReservedCompound77 = newName;
                }
                return (env.lookupVariable(SymbolRegistry.BuildMemberAccess)).apply (((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.TargetVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.BuildIdentifier)).apply (newName, null, globals))
                     .crossCons(Compound.nil)), null, globals);
            }
            else if (!((rib = (MatchFirstOperand(memberargs, cframe, env, globals)))==(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(object)rib.getHead()));
                Compound newName = VbPropertyNames.ReservedCompound77;
                if (newName == null) {
                    newName = new Compound((Sexp)VbPropertyNames.SelectionLengthMemberName, Compound.nil);
                    VbPropertyNames.ReservedCompound77 = newName;
                }
                return (env.lookupVariable(SymbolRegistry.BuildAssignment)).apply (((env.lookupVariable(SymbolRegistry.BuildMemberAccess)).apply (((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.TargetVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.BuildIdentifier)).apply (newName, null, globals))
                     .crossCons(Compound.nil)), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.ValueVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(Compound.nil)), null, globals);
            }
            else {
               return Compound.nil;
            }
    }
        public Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.AssignmentFunctor))) != null) {
                return ExpandOperandList(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable head = MatchSecondOperand(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable BindOperandsInFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ValueVariable, ((Flowable)(object)exp.car)));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.MemberAccessFunctor))) != null) {
                return ExpandSecondOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandSecondOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool matchFailed = exp == Compound.nil;
            if (!matchFailed) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream; 
            }
            matchFailed = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!matchFailed) {
                return MatchThirdOperand(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchThirdOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.IdentifierFunctor))) != null) {
                return ValidateEndMarker(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ValidateEndMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.SelLengthMemberName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
    }
        public Flowable MatchOperatorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.MemberAccessFunctor))) != null) {
                return ExpandOperatorArgs(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool matchFailed = exp == Compound.nil;
            if (!matchFailed) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream; 
            }
            matchFailed = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!matchFailed) {
                return MatchTailOperand(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.IdentifierFunctor))) != null) {
                return ValidateTailMarker(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ValidateTailMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.SelLengthMemberName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
    }
        public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals) {
            Frame rib = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                rib = rib.addBinding(new Binding(SymbolRegistry.ExpressionVariable, ((Flowable)(object)exp.car)));
                return rib;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable EvaluateHeadFrame(Environment env, Globals globals) {
            return EvaluateHeadSequence ( env, globals );
        }
        public Flowable EvaluateHeadSequence(Environment env, Globals globals) {
            Sexp memberargs = env.lookupVariable(SymbolRegistry.ExpressionVariable).getHead();
		    Flowable rib = null; Frame cframe = PairFrame.nil; 
            if (!((rib = (MatchHeadOperand(memberargs, cframe, env, globals)))==(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(object)rib.getHead()));
                Compound newName = VbPropertyNames.ReservedCompound79;
                if (newName == null) {
                    newName = new Compound((Sexp)VbPropertyNames.CheckStateMemberName, Compound.nil);
                    VbPropertyNames.ReservedCompound79 = newName;
                }
                return (env.lookupVariable(SymbolRegistry.BuildMemberAccess)).apply (((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.TargetVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.BuildIdentifier)).apply (newName, null, globals))
                     .crossCons(Compound.nil)), null, globals);
            }
            else if (!((rib = (MatchBodyOperand(memberargs, cframe, env, globals)))==(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(object)rib.getHead()));
                Compound newName = VbPropertyNames.ReservedCompound79;
                if (newName == null) {
                    newName = new Compound((Sexp)VbPropertyNames.CheckStateMemberName, Compound.nil);
                    VbPropertyNames.ReservedCompound79 = newName;
                }
                return (env.lookupVariable(SymbolRegistry.BuildAssignment)).apply (((env.lookupVariable(SymbolRegistry.BuildMemberAccess)).apply (((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.TargetVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.BuildIdentifier)).apply (newName, null, globals))
                     .crossCons(Compound.nil)), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.ConvertCheckStateValue)).apply ((env.lookupVariable(SymbolRegistry.ValueVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(Compound.nil)), null, globals);
            }
            else {
               return Compound.nil;
            }
    }
        public Flowable MatchBodyOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.AssignmentFunctor))) != null) {
                return ExpandBodyOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandBodyOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable head = MatchBodyHead(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable BindBodyFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ValueVariable, ((Flowable)(object)exp.car)));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.MemberAccessFunctor))) != null) {
                return BindPairOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.MemberAccessFunctor))) != null) {
                return BindTwoOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.MemberVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable BindCondFrame(Compound exp, Environment env, Globals globals) {
            Frame rib = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                rib = rib.addBinding(new Binding(SymbolRegistry.ExpressionVariable, ((Flowable)(object)exp.car)));
                return rib;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable EvaluateCondFrame(Environment env, Globals globals) {
            return EvaluateCondSequence ( env, globals );
        }
        public Flowable EvaluateCondSequence(Environment env, Globals globals) {
            Sexp memberargs = env.lookupVariable(SymbolRegistry.ExpressionVariable).getHead();
		    Flowable rib = null; Frame cframe = PairFrame.nil; 
            if (!((rib = (MatchPredicateHead(memberargs, cframe, env, globals)))==(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(object)rib.getHead()));
                Compound newName = VbPropertyNames.ReservedCompound80;
                if (newName == null) {
                    newName = new Compound((Sexp)VbPropertyNames.AppearanceMemberName, Compound.nil);
                    VbPropertyNames.ReservedCompound80 = newName;
                }
                return (env.lookupVariable(SymbolRegistry.BuildMemberAccess)).apply (((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.TargetVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.BuildIdentifier)).apply (newName, null, globals))
                     .crossCons(Compound.nil)), null, globals);
            }
            else if (!((rib = (EvaluateAlternative(memberargs, cframe, env, globals)))==(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(object)rib.getHead()));
                if (((env.lookupVariable(SymbolRegistry.ConvertStyleFlag)).getHead()) != Globals.FALSE) {
                    Compound newName = VbPropertyNames.ReservedCompound80;
                    if (newName == null) {
                        newName = new Compound((Sexp)VbPropertyNames.AppearanceMemberName, Compound.nil);
                        VbPropertyNames.ReservedCompound80 = newName;
                    }
                    return (env.lookupVariable(SymbolRegistry.BuildAssignment)).apply (((env.lookupVariable(SymbolRegistry.BuildMemberAccess)).apply (((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.TargetVariable)).crossCons(Compound.nil), null, globals))
                         .crossCons(((env.lookupVariable(SymbolRegistry.BuildIdentifier)).apply (newName, null, globals))
                         .crossCons(Compound.nil)), null, globals))
                         .crossCons(((env.lookupVariable(SymbolRegistry.ConvertStyleValue)).apply ((env.lookupVariable(SymbolRegistry.StyleValueVariable)).crossCons(Compound.nil), null, globals))
                         .crossCons(Compound.nil)), null, globals);
                } 
                else {
                    return (env.lookupVariable(SymbolRegistry.ReportUnmapped)).apply (((VbPropertyNames.StyleMemberName).crossCons((env.lookupVariable(SymbolRegistry.WholeExpressionVariable)).crossCons(Compound.nil))), null, globals);  
                }
            }
            else {
               return Compound.nil;
            }
    }
        public Flowable EvaluateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable head = MatchAlternativeHead(exp, cframe, env, globals);
            return head.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
    }
        public Flowable BindAlternativeFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolRegistry.WholeExpressionVariable, ((Flowable)(object)exp)));
            return cframe;
    }
        public Flowable MatchAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.AssignmentFunctor))) != null) {
                return ExpandAlternativeOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandAlternativeOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable head = MatchConsequentHead(exp.car, cframe, env, globals);
                return head.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable BindConsequentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.StyleValueVariable, ((Flowable)(object)exp.car)));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchConsequentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.MemberAccessFunctor))) != null) {
                return ExpandConsequentOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandConsequentOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool matchFailed = exp == Compound.nil;
            if (!matchFailed) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream; 
            }
            matchFailed = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!matchFailed) {
                return MatchConsequentTail(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchConsequentTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.IdentifierFunctor))) != null) {
                return ValidateConsequentMarker(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ValidateConsequentMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.StyleMemberName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
    }
        public Flowable MatchPredicateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.MemberAccessFunctor))) != null) {
                return ExpandPredicateOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandPredicateOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool matchFailed = exp == Compound.nil;
            if (!matchFailed) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream; 
            }
            matchFailed = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!matchFailed) {
                return MatchPredicateTail(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchPredicateTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.IdentifierFunctor))) != null) {
                return ValidatePredicateMarker(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ValidatePredicateMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.StyleMemberName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
    }
        public Flowable BindPredicateFrame(Compound exp, Environment env, Globals globals) {
            Frame rib = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                rib = rib.addBinding(new Binding(SymbolRegistry.ExpressionVariable, ((Flowable)(object)exp.car)));
                return rib;
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable EvaluateRestFrame(Environment env, Globals globals) {
            return EvaluateRestSequence ( env, globals );
        }
        public Flowable EvaluateRestSequence(Environment env, Globals globals) {
            Sexp memberargs = env.lookupVariable(SymbolRegistry.ExpressionVariable).getHead();
		    Flowable rib = null; Frame cframe = PairFrame.nil; 
            if (!((rib = (MatchRestHead(memberargs, cframe, env, globals)))==(KStream.theEmptyStream))) {
                env = env.adjoin(((Frame)(object)rib.getHead()));
                Compound newName = VbPropertyNames.ReservedCompound81;
                if (newName == null) {
                    newName = new Compound((Sexp)VbPropertyNames.ImageMemberName, Compound.nil);
                    VbPropertyNames.ReservedCompound81 = newName;
                }
                return (env.lookupVariable(SymbolRegistry.BuildMemberAccess)).apply (((env.lookupVariable(SymbolRegistry.Translate)).apply ((env.lookupVariable(SymbolRegistry.TargetVariable)).crossCons(Compound.nil), null, globals))
                     .crossCons(((env.lookupVariable(SymbolRegistry.BuildIdentifier)).apply (newName, null, globals))
                     .crossCons(Compound.nil)), null, globals);
            }
            else {
               return Compound.nil;
            }
    }
        public Flowable MatchRestHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.MemberAccessFunctor))) != null) {
                return ExpandRestOperands(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ExpandRestOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool matchFailed = exp == Compound.nil;
            if (!matchFailed) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TargetVariable, ((Flowable)(object)exp.car)));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream; 
            }
            matchFailed = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!matchFailed) {
                return MatchRestTail(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
    }
        public Flowable MatchRestTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)SymbolRegistry.IdentifierFunctor))) != null) {
                return ValidateRestMarker(((Compound)(object)exp).cdr, cframe, env, globals);}
            else {
                return KStream.theEmptyStream;}
    }
        public Flowable ValidateRestMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.PictureMemberName)) {
                return KStream.theEmptyStream;
            } else {
                return cframe;
            }
    }
    }
}
