namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    [System.Serializable()]
    public class Symbols {
        
        // parser literals
        /// <summary>
        /// Symbolic literal: adodc-recordset-events-correction
        /// </summary>
        public static SymbolAtom AdodcRecordsetEventsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adodc-recordset-events-correction");
        
        /// <summary>
        /// Symbolic literal: adodc-movecomplete-parametercorrection
        /// </summary>
        public static SymbolAtom AdodcMoveCompleteParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adodc-movecomplete-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adodc-willmove-parametercorrection
        /// </summary>
        public static SymbolAtom AdodcWillMoveParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adodc-willmove-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adodc-willchangerecord-parametercorrection
        /// </summary>
        public static SymbolAtom AdodcWillChangeRecordParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adodc-willchangerecord-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adodc-recordsetevents-common-params-correction
        /// </summary>
        public static SymbolAtom AdodcRecordsetEventsCommonParamsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adodc-recordsetevents-common-params-correction");
        
        /// <summary>
        /// Symbolic literal: adodc-recordsetevents-common-set-local-value-to-event-args
        /// </summary>
        public static SymbolAtom AdodcRecordsetEventsCommonSetLocalValueToEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adodc-recordsetevents-common-set-local-value-to-event-args");
        
        /// <summary>
        /// Symbolic literal: values
        /// </summary>
        public static SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
        
        /// <summary>
        /// Symbolic literal: props
        /// </summary>
        public static SymbolAtom Props = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props");
        
        /// <summary>
        /// Symbolic literal: &vb-prop
        /// </summary>
        public static SymbolAtom VbProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
        
        /// <summary>
        /// Symbolic literal: name
        /// </summary>
        public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        
        /// <summary>
        /// Symbolic literal: &vb-object
        /// </summary>
        public static SymbolAtom VbObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
        
        /// <summary>
        /// Symbolic literal: segment-flatten
        /// </summary>
        public static SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        
        /// <summary>
        /// Symbolic literal: &param-list
        /// </summary>
        public static SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        
        /// <summary>
        /// Symbolic literal: anything
        /// </summary>
        public static SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
        
        /// <summary>
        /// Symbolic literal: %seq
        /// </summary>
        public static SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        
        /// <summary>
        /// Symbolic literal: res->
        /// </summary>
        public static SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        
        /// <summary>
        /// Symbolic literal: control-binding-combo-collection
        /// </summary>
        public static SymbolAtom ControlBindingComboCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-binding-combo-collection");
        
        /// <summary>
        /// Symbolic literal: res-data-control
        /// </summary>
        public static SymbolAtom ResDataControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-data-control");
        
        /// <summary>
        /// Symbolic literal: res-control
        /// </summary>
        public static SymbolAtom ResControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-control");
        
        /// <summary>
        /// Symbolic literal: empty-data-control?
        /// </summary>
        public static SymbolAtom EmptyDataControlQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-data-control?");
        
        /// <summary>
        /// Symbolic literal: segment-includes?
        /// </summary>
        public static SymbolAtom SegmentIncludesQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        
        /// <summary>
        /// Symbolic literal: cons-segment
        /// </summary>
        public static SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        
        /// <summary>
        /// Symbolic literal: bag
        /// </summary>
        public static SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
        
        /// <summary>
        /// Symbolic literal: data-field-name
        /// </summary>
        public static SymbolAtom DataFieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-field-name");
        
        /// <summary>
        /// Symbolic literal: data-control-name
        /// </summary>
        public static SymbolAtom DataControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-control-name");
        
        /// <summary>
        /// Symbolic literal: null?
        /// </summary>
        public static SymbolAtom NullQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        
        /// <summary>
        /// Symbolic literal: prop-name
        /// </summary>
        public static SymbolAtom PropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name");
        
        /// <summary>
        /// Symbolic literal: control-type-complete-name
        /// </summary>
        public static SymbolAtom ControlTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-type-complete-name");
        
        /// <summary>
        /// Symbolic literal: control-type
        /// </summary>
        public static SymbolAtom ControlType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-type");
        
        /// <summary>
        /// Symbolic literal: epair
        /// </summary>
        public static SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        
        /// <summary>
        /// Symbolic literal: property-name
        /// </summary>
        public static SymbolAtom PropertyName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property-name");
        
        /// <summary>
        /// Symbolic literal: control-name
        /// </summary>
        public static SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
        
        /// <summary>
        /// Symbolic literal: the-list
        /// </summary>
        public static SymbolAtom TheList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-list");
        
        /// <summary>
        /// Symbolic literal: binding-code
        /// </summary>
        public static SymbolAtom BindingCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("binding-code");
        
        /// <summary>
        /// Symbolic literal: data-controls
        /// </summary>
        public static SymbolAtom DataControls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-controls");
        
        /// <summary>
        /// Symbolic literal: *data-bindings-info*
        /// </summary>
        public static SymbolAtom DataBindingsInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-info*");
        
        /// <summary>
        /// Symbolic literal: hashtable->segment
        /// </summary>
        public static SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
        
        /// <summary>
        /// Symbolic literal: binding-info
        /// </summary>
        public static SymbolAtom BindingInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("binding-info");
        
        /// <summary>
        /// Symbolic literal: adocommon-databinding-conversion
        /// </summary>
        public static SymbolAtom AdoCommonDataBindingConversion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-databinding-conversion");
        
        /// <summary>
        /// Symbolic literal: get-data-binding-property-from-type-complete-name
        /// </summary>
        public static SymbolAtom GetDataBindingPropertyFromTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-data-binding-property-from-type-complete-name");
        
        /// <summary>
        /// Symbolic literal: :nothing
        /// </summary>
        public static SymbolAtom Nothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        
        /// <summary>
        /// Symbolic literal: &type-dot
        /// </summary>
        public static SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        
        /// <summary>
        /// Symbolic literal: :==
        /// </summary>
        public static SymbolAtom EqualsOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        
        /// <summary>
        /// Symbolic literal: :if
        /// </summary>
        public static SymbolAtom IfOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        
        /// <summary>
        /// Symbolic literal: theerror
        /// </summary>
        public static SymbolAtom TheError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("theerror");
        
        /// <summary>
        /// Symbolic literal: adocommon-connection-events-correction
        /// </summary>
        public static SymbolAtom AdoCommonConnectionEventsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-connection-events-correction");
        
        /// <summary>
        /// Symbolic literal: :dot
        /// </summary>
        public static SymbolAtom DotOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        
        /// <summary>
        /// Symbolic literal: item
        /// </summary>
        public static SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        
        /// <summary>
        /// Symbolic literal: :funcall
        /// </summary>
        public static SymbolAtom FuncallOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        
        /// <summary>
        /// Symbolic literal: :dot-with
        /// </summary>
        public static SymbolAtom DotWithOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");
        
        /// <summary>
        /// Symbolic literal: reference
        /// </summary>
        public static SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
        
        /// <summary>
        /// Symbolic literal: comp-name
        /// </summary>
        public static SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
        
        /// <summary>
        /// Symbolic literal: adocommon-callevent-correction
        /// </summary>
        public static SymbolAtom AdoCommonCallEventCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-callevent-correction");
        
        /// <summary>
        /// Symbolic literal: :param
        /// </summary>
        public static SymbolAtom ParamOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        
        /// <summary>
        /// Symbolic literal: :new
        /// </summary>
        public static SymbolAtom NewOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        
        /// <summary>
        /// Symbolic literal: args-type
        /// </summary>
        public static SymbolAtom ArgsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-type");
        
        /// <summary>
        /// Symbolic literal: clear-byref-params
        /// </summary>
        public static SymbolAtom ClearByRefParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clear-byref-params");
        
        /// <summary>
        /// Symbolic literal: segment-minus
        /// </summary>
        public static SymbolAtom SegmentMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
        
        /// <summary>
        /// Symbolic literal: new-params
        /// </summary>
        public static SymbolAtom NewParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-params");
        
        /// <summary>
        /// Symbolic literal: sender
        /// </summary>
        public static SymbolAtom Sender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sender");
        
        /// <summary>
        /// Symbolic literal: adocommon-callevent-param-correction
        /// </summary>
        public static SymbolAtom AdoCommonCallEventParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-callevent-param-correction");
        
        /// <summary>
        /// Symbolic literal: fun-type
        /// </summary>
        public static SymbolAtom FunType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-type");
        
        /// <summary>
        /// Symbolic literal: exp
        /// </summary>
        public static SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        
        /// <summary>
        /// Symbolic literal: callargs-correction
        /// </summary>
        public static SymbolAtom CallArgsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callargs-correction");
        
        /// <summary>
        /// Symbolic literal: adodc-willmove-callargs-correction
        /// </summary>
        public static SymbolAtom AdodcWillMoveCallArgsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adodc-willmove-callargs-correction");
        
        /// <summary>
        /// Symbolic literal: handles-name
        /// </summary>
        public static SymbolAtom HandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
        
        /// <summary>
        /// Symbolic literal: imps
        /// </summary>
        public static SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
        
        /// <summary>
        /// Symbolic literal: method-name
        /// </summary>
        public static SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        
        /// <summary>
        /// Symbolic literal: type
        /// </summary>
        public static SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        
        /// <summary>
        /// Symbolic literal: modifiers
        /// </summary>
        public static SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        
        /// <summary>
        /// Symbolic literal: :vb-sub-decl
        /// </summary>
        public static SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        
        /// <summary>
        /// Symbolic literal: changerubyeventparamstowfcevents
        /// </summary>
        public static SymbolAtom ChangeRubyEventParamsToWfcEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changerubyeventparamstowfcevents");
        
        /// <summary>
        /// Symbolic literal: :seq
        /// </summary>
        public static SymbolAtom SeqOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        
        /// <summary>
        /// Symbolic literal: body
        /// </summary>
        public static SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
        
        /// <summary>
        /// Symbolic literal: new-parameters
        /// </summary>
        public static SymbolAtom NewParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-parameters");
        
        /// <summary>
        /// Symbolic literal: local-value-to-event-args-lambda
        /// </summary>
        public static SymbolAtom LocalValueToEventArgsLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("local-value-to-event-args-lambda");
        
        /// <summary>
        /// Symbolic literal: parameter-correction-lambda
        /// </summary>
        public static SymbolAtom ParameterCorrectionLambda = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parameter-correction-lambda");
        
        /// <summary>
        /// Symbolic literal: event
        /// </summary>
        public static SymbolAtom Event = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event");
        
        /// <summary>
        /// Symbolic literal: event-name
        /// </summary>
        public static SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
        
        /// <summary>
        /// Symbolic literal: component
        /// </summary>
        public static SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
        
        /// <summary>
        /// Symbolic literal: string
        /// </summary>
        public static SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        
        /// <summary>
        /// Symbolic literal: component-name
        /// </summary>
        public static SymbolAtom ComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-name");
        
        /// <summary>
        /// Symbolic literal: adocommon-recordset-events-correction
        /// </summary>
        public static SymbolAtom AdoCommonRecordsetEventsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-recordset-events-correction");
        
        /// <summary>
        /// Symbolic literal: adocommon-movecomplete-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonMoveCompleteParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-movecomplete-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adocommon-willmove-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonWillMoveParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-willmove-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adocommon-changerecordsetcomplete-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonChangeRecordsetCompleteParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-changerecordsetcomplete-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adocommon-willchangerecordset-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonWillChangeRecordsetParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-willchangerecordset-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adocommon-changerecordcomplete-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonChangeRecordCompleteParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-changerecordcomplete-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adocommon-willchangerecord-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonWillChangeRecordParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-willchangerecord-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: :string
        /// </summary>
        public static SymbolAtom ColonString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
        
        /// <summary>
        /// Symbolic literal: adocommon-fieldchangecomplete-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonFieldChangeCompleteParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-fieldchangecomplete-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: :object
        /// </summary>
        public static SymbolAtom ColonObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
        
        /// <summary>
        /// Symbolic literal: :dimensions
        /// </summary>
        public static SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
        
        /// <summary>
        /// Symbolic literal: :array
        /// </summary>
        public static SymbolAtom ColonArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
        
        /// <summary>
        /// Symbolic literal: :long
        /// </summary>
        public static SymbolAtom ColonLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        
        /// <summary>
        /// Symbolic literal: adocommon-willchangefield-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonWillChangeFieldParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-willchangefield-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: adocommon-endofrecordset-set-local-value-to-event-args
        /// </summary>
        public static SymbolAtom AdoCommonEndOfRecordsetSetLocalValueToEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-endofrecordset-set-local-value-to-event-args");
        
        /// <summary>
        /// Symbolic literal: :boolean
        /// </summary>
        public static SymbolAtom ColonBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
        
        /// <summary>
        /// Symbolic literal: segment-first
        /// </summary>
        public static SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        
        /// <summary>
        /// Symbolic literal: adocommon-endofrecordset-parametercorrection
        /// </summary>
        public static SymbolAtom AdoCommonEndOfRecordsetParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-endofrecordset-parametercorrection");
        
        /// <summary>
        /// Symbolic literal: sender-name
        /// </summary>
        public static SymbolAtom SenderName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sender-name");
        
        /// <summary>
        /// Symbolic literal: record-set
        /// </summary>
        public static SymbolAtom RecordSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("record-set");
        
        /// <summary>
        /// Symbolic literal: adocommon-recordsetevents-common-params-correction
        /// </summary>
        public static SymbolAtom AdoCommonRecordsetEventsCommonParamsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-recordsetevents-common-params-correction");
        
        /// <summary>
        /// Symbolic literal: -
        /// </summary>
        public static SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
        
        /// <summary>
        /// Symbolic literal: segment-ref
        /// </summary>
        public static SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
        
        /// <summary>
        /// Symbolic literal: adstatus
        /// </summary>
        public static SymbolAtom AdStatus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adstatus");
        
        /// <summary>
        /// Symbolic literal: args
        /// </summary>
        public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        
        /// <summary>
        /// Symbolic literal: segment-length
        /// </summary>
        public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        
        /// <summary>
        /// Symbolic literal: args-length
        /// </summary>
        public static SymbolAtom ArgsLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-length");
        
        /// <summary>
        /// Symbolic literal: adocommon-recordsetevents-common-set-local-value-to-event-args
        /// </summary>
        public static SymbolAtom AdoCommonRecordsetEventsCommonSetLocalValueToEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adocommon-recordsetevents-common-set-local-value-to-event-args");
        
        /// <summary>
        /// Symbolic literal: :=
        /// </summary>
        public static SymbolAtom ColonEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        
        /// <summary>
        /// Symbolic literal: set-local-value-to-eventargs
        /// </summary>
        public static SymbolAtom SetLocalValueToEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-local-value-to-eventargs");
        
        /// <summary>
        /// Symbolic literal: :constructor
        /// </summary>
        public static SymbolAtom ColonConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        
        /// <summary>
        /// Symbolic literal: var-type-str
        /// </summary>
        public static SymbolAtom VarTypeStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type-str");
        
        /// <summary>
        /// Symbolic literal: :id
        /// </summary>
        public static SymbolAtom ColonId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        
        /// <summary>
        /// Symbolic literal: :call
        /// </summary>
        public static SymbolAtom ColonCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        
        /// <summary>
        /// Symbolic literal: :vb-arg
        /// </summary>
        public static SymbolAtom ColonVbArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        
        /// <summary>
        /// Symbolic literal: res-type
        /// </summary>
        public static SymbolAtom ResType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-type");
        
        /// <summary>
        /// Symbolic literal: byref?
        /// </summary>
        public static SymbolAtom ByRefQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref?");
        
        /// <summary>
        /// Symbolic literal: eventparamnameexpression
        /// </summary>
        public static SymbolAtom EventParamNameExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventparamnameexpression");
        
        /// <summary>
        /// Symbolic literal: var-type
        /// </summary>
        public static SymbolAtom VarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type");
        
        /// <summary>
        /// Symbolic literal: arg-name
        /// </summary>
        public static SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
        
        /// <summary>
        /// Symbolic literal: :def
        /// </summary>
        public static SymbolAtom ColonDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        
        /// <summary>
        /// Symbolic literal: arg-to-localvar
        /// </summary>
        public static SymbolAtom ArgToLocalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-to-localvar");
        
        /// <summary>
        /// Symbolic literal: sw-feature+adocommon
        /// </summary>
        public static SymbolAtom SwFeatureAdoCommon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adocommon");
        
        /// <summary>
        /// Symbolic literal: *switchable-feature-manager*
        /// </summary>
        public static SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        
        /// <summary>
        /// Symbolic literal: is-feature-on?
        /// </summary>
        public static SymbolAtom IsFeatureOnQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        
        /// <summary>
        /// Symbolic literal: get-type
        /// </summary>
        public static SymbolAtom GetTypeQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
        
        /// <summary>
        /// Symbolic literal: empty-segment?
        /// </summary>
        public static SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        
        /// <summary>
        /// Symbolic literal: &call
        /// </summary>
        public static SymbolAtom AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        
        /// <summary>
        /// Symbolic literal: params
        /// </summary>
        public static SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        
        /// <summary>
        /// Symbolic literal: flags
        /// </summary>
        public static SymbolAtom Flags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
        
        /// <summary>
        /// Symbolic literal: &dot
        /// </summary>
        public static SymbolAtom AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        
        /// <summary>
        /// Symbolic literal: source-type
        /// </summary>
        public static SymbolAtom SourceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");
        
        /// <summary>
        /// Symbolic literal: *symbol-table*
        /// </summary>
        public static SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        
        /// <summary>
        /// Symbolic literal: get-complete-name
        /// </summary>
        public static SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        
        /// <summary>
        /// Symbolic literal: target-type
        /// </summary>
        public static SymbolAtom TargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
        
        /// <summary>
        /// Symbolic literal: vb-user-type
        /// </summary>
        public static SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        
        /// <summary>
        /// Symbolic literal: connection-execute
        /// </summary>
        public static SymbolAtom ConnectionExecute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("connection-execute");
        
        /// <summary>
        /// Symbolic literal: ->res
        /// </summary>
        public static SymbolAtom ResArrowReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        
        /// <summary>
        /// Symbolic literal: force-type
        /// </summary>
        public static SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        
        /// <summary>
        /// Symbolic literal: sch2
        /// </summary>
        public static SymbolAtom Sch2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch2");
        
        /// <summary>
        /// Symbolic literal: equal?
        /// </summary>
        public static SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        
        /// <summary>
        /// Symbolic literal: expr
        /// </summary>
        public static SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        
        /// <summary>
        /// Symbolic literal: ^
        /// </summary>
        public static SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        
        /// <summary>
        /// Symbolic literal: sch
        /// </summary>
        public static SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        
        /// <summary>
        /// Symbolic literal: attr-expr
        /// </summary>
        public static SymbolAtom AttrExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attr-expr");
        
        /// <summary>
        /// Symbolic literal: &==
        /// </summary>
        public static SymbolAtom AmpEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&==");
        
        /// <summary>
        /// Symbolic literal: &and
        /// </summary>
        public static SymbolAtom AmpAnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&and");
        
        /// <summary>
        /// Symbolic literal: compare-exp
        /// </summary>
        public static SymbolAtom CompareExp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-exp");
        
        /// <summary>
        /// Symbolic literal: whatever
        /// </summary>
        public static SymbolAtom Whatever = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("whatever");
        
        /// <summary>
        /// Symbolic literal: get-enum-val-for-ado-field-attribute-comparison
        /// </summary>
        public static SymbolAtom GetEnumValForAdoFieldAttributeComparison = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-enum-val-for-ado-field-attribute-comparison");
        
        /// <summary>
        /// Symbolic literal: &id
        /// </summary>
        public static SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        
        /// <summary>
        /// Symbolic literal: get-enum-val-for-ado-field-attribute-comparison-res
        /// </summary>
        public static SymbolAtom GetEnumValForAdoFieldAttributeComparisonRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-enum-val-for-ado-field-attribute-comparison-res");
        
        /// <summary>
        /// Symbolic literal: segment
        /// </summary>
        public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        /// <summary>
        /// Symbolic literal: callxoperator
        /// </summary>
        public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        /// <summary>
        /// Symbolic literal: original-structure
        /// </summary>
        public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        /// <summary>
        /// Symbolic literal: functor
        /// </summary>
        public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        /// <summary>
        /// Symbolic literal: rest
        /// </summary>
        public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        /// <summary>
        /// Symbolic literal: map-segment
        /// </summary>
        public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        /// <summary>
        /// Symbolic literal: new-rest
        /// </summary>
        public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        /// <summary>
        /// Symbolic literal: x
        /// </summary>
        public static SymbolAtom VariableX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        /// <summary>
        /// Symbolic literal: eval
        /// </summary>
        public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        /// <summary>
        /// Symbolic literal: result
        /// </summary>
        public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        /// <summary>
        /// Symbolic literal: eval-depth-first
        /// </summary>
        public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// Symbolic literal: *deff-identation*
        /// </summary>
        public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
