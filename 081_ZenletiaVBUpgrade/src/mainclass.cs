/*
 * Sets up and starts a Kablok runtime session. Main turns the command-line strings into an
 * s-expression list and passes it to mainmethod. On first use, mainmethod creates Globals and the
 * user environment and binds the arguments. It then runs a long, fixed sequence of module
 * initializers, all against that one environment and Globals instance. Next it binds many names in
 * the environment directly, to closure objects picked by class and integer index, and three times
 * applies the LoadCompiled procedure to a type name paired with a freshly built environment value.
 * Each step's result is passed through forceAllSolutions at once, and the last definition's result
 * is returned.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using BasicSkeletonsLoad11 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Cbtjd_Tlfmfupot_mpbe11_mtq;
using InterfacesManager = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq;
using KernelStatements1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout1_mtq;
using KernelStatements2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq;
using KernelStatements3 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq;
using MappingsVb7DotGeneralTable5 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq;
using MappingsVb7DotMsadodcLib = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq;
using SelRulesIsMissing = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq;
using SelRulesOnErrorResumeToTryCatch = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq;
using SelRulesRecordsetsToDataReaders = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq;
using TypesSkeletonsProcessing2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq;
using TypesVbDeclarations3 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq;
using TypesVbEventMigrationFuns2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq;
using TypesVbMiscFunctions1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq;
using TypesVbNativeMappings = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq;
using TypesVbRubyUserControlObject = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq;
using AdodbNativeRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_CALLAREX_CALLAREXObujwfSvmft_mtq;
using AssessmentCodeStats = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq;
using DeadCode = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_EfbeDpef_mtq;
using KernelDeclarations = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq;
using KernelExpressions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq;
using KernelForms1 = Zenletia.VBUpgrade.soltaRix;
using KernelExpressions1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq;
using MappingsVb7DotGeneralTable3 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq;
using MappingsVb7DotGeneralTable4 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq;
using SelRulesAddMissingEvent = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_Njttjoh_Fwfou_mtq;
using SelRulesCopyArray = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpqzBssbz_mtq;
using SelRulesDefaultPropertyRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_EfgbvmuQspqfsuzSvmft_mtq;
using SelRulesGotoToTryCatch = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq;
using SelRulesOnErrorToTryCatchAdvanced = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq;
using SelRulesStringBuilder = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq;
using SelRulesVarInFor = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq;
using TyperApi = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq;
using TypesMapSet = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq;
using TypesVbDeclarations4 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq;
using TypesVbEventMigrationFuns3 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq;
using TypesVbFlowControlStats = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq;
using TypesVbWebClassesEvents = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq;
using Vb7KernelForms = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq;
using Vb7RulesPrecedenceRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq;
using AdoCommonSelRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_TfmSvmft_BEPDPNNPO_mtq;
using AspTransformationRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq;
using AssessmentCodeStatsWriter = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq;
using AssessmentTypingAssessment = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_uzqjoh_bttfttnfou_mtq;
using ComVisible = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq;
using CustomMapsFixedCache = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_gjyfe_dbdif_mtq;
using ExtenderManager = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_fyufoefs_nbobhfs_mtq;
using GlobalVars = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_hmpcbm_wbst_mtq;
using KernelLinqExpressions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_mjor_fyqsfttjpot_mtq;
using KernelStatements4 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq;
using LazyHashTablesImpRsObjectsImports = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq;
using MappingsVb7DotControlTable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq;
using MappingsVb7DotControlTable2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq;
using MappingsVb7DotFormTable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq;
using MappingsVb7DotGeneralTable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq;
using MappingsVb7DotGeneralTable2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_2_mtq;
using MappingsVb7DotGeneralTable7 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq;
using MappingsVb7DotGeneralTable8 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq;
using MappingsVb7EventsAxIntrinsic = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_nbqqjoh_fwfout_By_Jousjotjd_mtq;
using MergeHash = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NfshfIbti_mtq;
using MsComCtlLibUtils = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NtDpnDumMjcVujmt_mtq;
using MsFlexGridCode = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NTGmfyHsje_dpef_mtq;
using PreProcessingInfo = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq;
using SelRulesAddDelegateDecl = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_efmfhbuf_efdm_mtq;
using SelRulesAddStatements = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BeeTubufnfout_mtq;
using SelRulesAdodb = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_CALLAREX_mtq;
using SelRulesApplySpecialMapRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq;
using SelRulesAssignNull = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq;
using SelRulesComponentServerRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpnqpofouTfswfsSvmft_mtq;
using SelRulesFreeComObjects = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq;
using SelRulesNestedDims = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OftufeEjnt_mtq;
using SelRulesNewIndex = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq;
using SelRulesNoUsedVariable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OpVtfeWbsjbcmf_mtq;
using SelRulesOnErrorToTryCatch = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq;
using SelRulesRemoveGoto = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfnpwfHpup_mtq;
using SelRulesReturn = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq;
using SelRulesSimplifyImplementations = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq;
using SharedFilesBridge = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq;
using SupportClassManager = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq;
using TrueDbGridCode = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq;
using TypesCodeImprovements = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq;
using TypesDeMiscFunctions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ef_njtd_gvodujpot_mtq;
using TypesVbClass = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq;
using TypesVbDeclarations2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq;
using TypesVbFunctions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gvodujpot_mtq;
using TypesVbUtilFunctions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq;
using TypesVbWebClasses1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq;
using UserHints = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_VtfsIjout_mtq;
using Vb6Statement1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq;
using Vb7KernelExpressions2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot2_mtq;
using Vb7KernelLinqExpressions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_mjor_fyqsfttjpot_mtq;
using Vb7KernelStatements1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout1_mtq;
using Vb7KernelStatements4 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout4_mtq;
using Vb7KernelUnits = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vojut_mtq;
using Vb7KernelUtilFunctions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_vujm_gvodujpot_mtq;
using Vb7KernelVbfunGeneral = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_hfofsbm_mtq;
using VbeeSpecialTypes = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_uzqft_mtq;
using Macros = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbdspt_mtq;
using ObjectDeclarations1 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq;
using Vb6ExpRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq;
using Vb6FunString = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq;
using KernelForms = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq;
using TypesUtilClasses = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq;
using TypesVbDatabase = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq;
using TypesVbMiscFunctions = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq;
using TypesVbPredStats = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using Vb7GeneratorVb6General = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_hfofsbm_mtq;
using VbeeSpecialRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq;
using SelRulesMsxml = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq;
using SelRulesCreateObject = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq;
using SelRulesForToForEach = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GpsUpGpsFbdi_mtq;
using VbUserObjectInjection = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq;
using Vb7RulesInitializeMethod = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq;
using SelRulesGraphicsDisposal = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HsbqijdtEjtqptbm_mtq;
using RegionCodeSection = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq;
using Csharp11Features = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq;
using CutNamespacesRules = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Derives from MainBase, which supplies the env and globals members this class reads and
    /// assigns. The class declares no fields of its own.
    /// </summary>
    [Serializable]
    public class mainclass : MainBase
    {
        /// <summary>
        /// Builds the runtime in three stages: first-time creation of globals and env, the ordered
        /// module initializers, then direct definitions interleaved with compiled loads. The
        /// arguments segment is bound only when this call creates env. If env or globals is already
        /// set, the argument is ignored and any earlier binding stays. Returns whatever
        /// forceAllSolutions yields for the final definition.
        /// </summary>
        public override Flowable mainmethod(SegmentAtom arguments)
        {
            // Both members must be null to start a fresh session. If either was set by an earlier
            // call, every initializer below runs again over the existing environment and Globals
            // rather than over a new pair.
            if (globals == null && env == null)
            {
                // Globals is created first because both the reinitialization and the environment
                // read on the next lines go through this instance.
                globals = new Globals();
                // The reset runs before THE_USER_ENVIRONMENT is read. That way env receives the
                // environment as it stands after reinitializeKablok, not before.
                globals.reinitializeKablok();
                // env is the very object exposed by globals.THE_USER_ENVIRONMENT, not a copy built
                // here. Code holding either reference therefore reaches the same bindings.
                env = globals.THE_USER_ENVIRONMENT;
                // The argument segment is bound under CommandLineArguments before any module
                // initializer runs, so every initializer and later definition can already look it
                // up by that symbol.
                env.addBinding(new Binding(KnownSymbols.CommandLineArguments, arguments));
            }
            // Each initializer gets the same env and globals and runs in the order written. An
            // initializer that reads a name while initializing can find only what earlier lines
            // have bound, so reordering lines can change which names exist at each point. The
            // module instances are not kept after their call, so any lasting effect must live in
            // env, globals or other shared state.
            new Macros.EnvironmentBootstrap().initialize(env, globals);
            // Dependencies is not one of the aliases declared above. Like the other bare prefixes
            // in this list (Closures2, Interpreter, Bootstrap and so on), it resolves through the
            // enclosing Zenletia.VBUpgrade namespace or an imported one.
            new Dependencies.DependencyGraphModule().initialize(env, globals);
            new Closures2.initializer().initialize(env, globals);
            // SegmentBootstrap is another bare prefix rather than an alias. Its SegmentModule is a
            // different type from the SegmentModule reached later through
            // SelRulesSimplifyImplementations.
            new SegmentBootstrap.SegmentModule().initialize(env, globals);
            new Closures6.FileModule().initialize(env, globals);
            // The nested Interpreter.Segments path resolves like any namespace-qualified name.
            // Interpreter is used again further down for ExpressionFormsModule.
            new Interpreter.Segments.SegmentFile().initialize(env, globals);
            new Closures5.FileRecord().initialize(env, globals);
            // A run of five initializers reached through the Vb7-prefixed aliases starts here.
            // Each alias maps to its own namespace, so these classes are distinct even where their
            // short names look generic.
            new Vb7KernelExpressions2.PrimitiveBindings().initialize(env, globals);
            new Vb7KernelStatements4.DateTimeRuntimeModule().initialize(env, globals);
            // SegmentLoader comes after the DateTime runtime module and before the interpreter
            // bootstrap. Any name it reads at initialize time must already have been bound by one
            // of the lines above.
            new Vb7KernelUnits.SegmentLoader().initialize(env, globals);
            new Vb7KernelUtilFunctions.InterpreterBootstrap().initialize(env, globals);
            new Vb7KernelVbfunGeneral.ExtensionLoader().initialize(env, globals);
            new Vb7GeneratorVb6General.ParserPrelude().initialize(env, globals);
            // PatternMatching is a bare prefix. The later PatternMatching2 is a separate namespace
            // with its own ChartMappingFile.
            new PatternMatching.SelectiveRulesInitializer().initialize(env, globals);
            new KernelDeclarations.DeclarationsFile().initialize(env, globals);
            // Two different PreludeLoader types run back to back. They share a class name but are
            // reached through different aliases, so each has its own initialize.
            new KernelExpressions.PreludeLoader().initialize(env, globals);
            new KernelExpressions1.PreludeLoader().initialize(env, globals);
            // EnvironmentInitializer appears under several aliases in this method. Every
            // occurrence is a different type, selected by the alias in front of it.
            new KernelStatements1.EnvironmentInitializer().initialize(env, globals);
            new KernelStatements2.ScmFuncsFile().initialize(env, globals);
            new KernelStatements3.ReportStatementsFile().initialize(env, globals);
            // KernelStatements4 is a separate alias from Vb7KernelStatements4 used earlier, and
            // each names its own namespace. Both DateTime-related modules are therefore
            // initialized, the Vb7 one first.
            new KernelStatements4.RescueDateTimeModule().initialize(env, globals);
            new KernelForms.FormsRuleFile().initialize(env, globals);
            // KernelForms1 is aliased to a different namespace from the KernelForms alias used on
            // the line above, despite the similar alias name. Both initializers run, KernelForms
            // first.
            new KernelForms1.ScriptLoader().initialize(env, globals);
            new ObjectDeclarations1.EnvironmentBootstrap().initialize(env, globals);
            // ExpressionFormsModule sits directly under the Interpreter prefix, not under
            // Interpreter.Segments, so it is a different path from the SegmentFile initialized
            // earlier.
            new Interpreter.ExpressionFormsModule().initialize(env, globals);
            new Closures.FileLibrary().initialize(env, globals);
            // Bootstrap.Bootstrapper and TypesVbDeclarations4.Bootstrapper further down share a
            // class name. They are distinct types, and the unaliased one runs first.
            new Bootstrap.Bootstrapper().initialize(env, globals);
            new Vb6FunString.RescueVbExpressionFile().initialize(env, globals);
            new Vb6Statement1.KeywordRegistrar().initialize(env, globals);
            // TypesVbMiscFunctions and TypesVbMiscFunctions1 are separate aliases for separate
            // namespaces. Both are initialized, with the unnumbered one first.
            new TypesVbMiscFunctions.StubGenerationRules().initialize(env, globals);
            new TypesVbMiscFunctions1.PreludeFile().initialize(env, globals);
            new MergeHash.MergeHashModule().initialize(env, globals);
            // AmbEvaluation, Closures22 and the later Evaluation and ClosureAtoms prefixes are all
            // bare names resolved through the enclosing or imported namespaces.
            new AmbEvaluation.ProjectBootstrap().initialize(env, globals);
            new Closures22.ComparisonRules().initialize(env, globals);
            // The declaration-related type modules run as a numbered pair, TypesVbDeclarations2
            // before TypesVbDeclarations4.
            new TypesVbDeclarations2.SchemeLoader().initialize(env, globals);
            new TypesVbDeclarations4.Bootstrapper().initialize(env, globals);
            new TypesVbPredStats.EnvironmentBootstrap().initialize(env, globals);
            new TypesVbDatabase.SymbolRulesFile().initialize(env, globals);
            new TypesVbFunctions.VbRuntimeInitializer().initialize(env, globals);
            // Skeleton processing is initialized after the VB functions module and before
            // Evaluation2's runtime initializer. Anything either side reads at initialize time
            // depends on this placement.
            new TypesSkeletonsProcessing2.SkeletonsProcessingFile().initialize(env, globals);
            new Evaluation2.RuntimeInitializer().initialize(env, globals);
            new TypesMapSet.MapSetPropertiesFile().initialize(env, globals);
            new Closures26.FormMigrationRulesFile().initialize(env, globals);
            new Evaluation4.DataBindingLoader().initialize(env, globals);
            // ClosureAtoms2.RuntimeBootstrap is one of three RuntimeBootstrap classes in this
            // method, with Closures25 and Closures15 holding the others. Each is initialized once,
            // at its own position.
            new ClosureAtoms2.RuntimeBootstrap().initialize(env, globals);
            new TypesVbWebClasses1.WebClassInitializer().initialize(env, globals);
            // The class name is used exactly as declared under the TypesVbWebClassesEvents alias,
            // and it is initialized right after the web class initializer from TypesVbWebClasses1.
            new TypesVbWebClassesEvents.do_project_u57_0_vbu_lisp_defs_migration_defs().initialize(env, globals);
            // The event migration modules run in ascending alias order, TypesVbEventMigrationFuns2
            // before TypesVbEventMigrationFuns3.
            new TypesVbEventMigrationFuns2.EnvironmentInitializer().initialize(env, globals);
            new TypesVbEventMigrationFuns3.EventMigrationFunctions().initialize(env, globals);
            new Closures25.RuntimeBootstrap().initialize(env, globals);
            new TypesDeMiscFunctions.AdoEnumModule().initialize(env, globals);
            // UserHints is initialized before both vbee modules and before the long SelRules run
            // that starts a few lines later.
            new UserHints.UserHintsLoader().initialize(env, globals);
            new VbeeSpecialRules.EnvironmentInitializer().initialize(env, globals);
            new VbeeSpecialTypes.LibraryLoader().initialize(env, globals);
            new Closures4.CoreLibraryLoader().initialize(env, globals);
            // A long run of SelRules-prefixed initializers starts here, broken only by a few other
            // modules. Each alias points at its own namespace, and they run strictly in the order
            // listed.
            new SelRulesMsxml.RuleLoader().initialize(env, globals);
            new SelRulesAssignNull.CleaningRulesInitializer().initialize(env, globals);
            new SelRulesNestedDims.NestedDimRuleLoader().initialize(env, globals);
            new SelRulesReturn.EnvironmentLoader().initialize(env, globals);
            new SelRulesNoUsedVariable.SelectiveRulesModule().initialize(env, globals);
            new SelRulesVarInFor.VarInForRules().initialize(env, globals);
            new SelRulesAddStatements.SelectiveRuleLoader().initialize(env, globals);
            new SelRulesAddDelegateDecl.SelectiveRuleInstaller().initialize(env, globals);
            new SelRulesAddMissingEvent.AddMissingEventFile().initialize(env, globals);
            new SelRulesRecordsetsToDataReaders.Bootstrap3().initialize(env, globals);
            // Three OnError-related SelRules modules run one after another: the resume variant,
            // the advanced variant, then the plain one. Any module that depends on another's
            // bindings relies on this order.
            new SelRulesOnErrorResumeToTryCatch.ScriptFile().initialize(env, globals);
            new SelRulesOnErrorToTryCatchAdvanced.OnErrorToTryCatchAdvancedFile().initialize(env, globals);
            new SelRulesOnErrorToTryCatch.RuleLibrary().initialize(env, globals);
            // Closures15 breaks into the SelRules run here and is followed by the Vb7 precedence
            // rules before SelRules modules resume.
            new Closures15.RuntimeBootstrap().initialize(env, globals);
            new Vb7RulesPrecedenceRules.PreludeLoader().initialize(env, globals);
            new SelRulesSimplifyImplementations.SegmentModule().initialize(env, globals);
            new SelRulesStringBuilder.StringBuilderRulesFile().initialize(env, globals);
            new SelRulesCopyArray.RemoveCopyArray().initialize(env, globals);
            // The LazyHashTables-based builtins module runs between two SelRules modules, before
            // the Adodb record-count installer.
            new LazyHashTablesImpRsObjectsImports.BuiltinsFile().initialize(env, globals);
            new SelRulesAdodb.RecordCountRuleInstaller().initialize(env, globals);
            // SegmentHolder is a bare prefix like Closures. Its loader runs after the Adodb rule
            // installer and before the ForToForEach rules.
            new SegmentHolder.SegmentHolderLoader().initialize(env, globals);
            new SelRulesForToForEach.RuleLoader().initialize(env, globals);
            // The three assessment modules run typing first, then the code statistics writer, then
            // the code statistics module.
            new AssessmentTypingAssessment.TypingAssessmentFile().initialize(env, globals);
            new AssessmentCodeStatsWriter.ModuleInitializer().initialize(env, globals);
            new AssessmentCodeStats.EnvironmentInitializer().initialize(env, globals);
            new PreProcessingInfo.Prelude().initialize(env, globals);
            new VbUserObjectInjection.EnvironmentBootstrap().initialize(env, globals);
            // SupportClassManager, the user control objects and the error-handling simplification
            // follow the user object injection. All of them share the same env.
            new SupportClassManager.HelperInitializer().initialize(env, globals);
            new TypesVbRubyUserControlObject.UserControlObjectsFile().initialize(env, globals);
            new SelRulesGotoToTryCatch.SimplifyErrorHandlingLoader().initialize(env, globals);
            // DeadCode.DeadCodeFile is initialized after the Goto-related SelRules module and
            // before the Vb7 initialize-method rules.
            new DeadCode.DeadCodeFile().initialize(env, globals);
            new Vb7RulesInitializeMethod.EnvironmentBootstrap().initialize(env, globals);
            new CustomMapsFixedCache.FixedCacheLoader().initialize(env, globals);
            new ExtenderManager.ExtenderInitializer().initialize(env, globals);
            // CutNamespacesRules is the last alias in the using list and is initialized through
            // its Module class.
            new CutNamespacesRules.Module().initialize(env, globals);
            new SelRulesComponentServerRules.ComponentServerRulesLoader().initialize(env, globals);
            new SelRulesDefaultPropertyRules.ScriptLoader().initialize(env, globals);
            // AdoCommonSelRules is initialized between the default property rules and the
            // IsMissing rules, and well after the Adodb record-count installer.
            new AdoCommonSelRules.AdodbFieldsFile().initialize(env, globals);
            new SelRulesIsMissing.EnvironmentInitializer().initialize(env, globals);
            new SelRulesNewIndex.NewIndexRuleLoader().initialize(env, globals);
            // LogicRules is a bare prefix. Its LogicProgram runs between the NewIndex and
            // FreeComObjects rule modules.
            new LogicRules.LogicProgram().initialize(env, globals);
            new SelRulesFreeComObjects.ComCleanupRuleFile().initialize(env, globals);
            new KernelLinqExpressions.LinqExpressionFile().initialize(env, globals);
            new Vb7KernelLinqExpressions.DelegateCallsInitializer().initialize(env, globals);
            // Graphics disposal rules run after both LINQ-related initializers and before
            // PatternMatching2's chart mappings.
            new SelRulesGraphicsDisposal.GraphicsDisposalFile().initialize(env, globals);
            new PatternMatching2.ChartMappingFile().initialize(env, globals);
            new Closures17.SpreadEventCorrectionsFile().initialize(env, globals);
            new AdodbNativeRules.PreludeLoader().initialize(env, globals);
            // RegionCodeSection is initialized after the Adodb native rules and before Closures7
            // and the shared files bridge.
            new RegionCodeSection.EnvironmentBootstrap().initialize(env, globals);
            new Closures7.ScriptModule().initialize(env, globals);
            new SharedFilesBridge.RuleLibraryLoader().initialize(env, globals);
            // This is the last module initializer. From the next statement on, names are bound in
            // env directly, each to a closure constructed with an integer index and the same env
            // and globals. Several symbols, such as LoadASkeleton, CambieMultiples and
            // IsFromUserLibraryPredicate, are defined more than once in a row with different
            // indices. What env keeps for a repeated name is decided by defineVariable.
            new Csharp11Features.RulesFile().initialize(env, globals);
            ((Sexp)env.defineVariable(KnownSymbols.CreateMultipleHashtable, new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Reset, new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Typerenv, ExtendWithEmptyFrame(env, globals))).forceAllSolutions();
            // LoadCompiled is looked up at run time, so one of the initializers above must already
            // have bound it. Two crossCons calls ending in Compound.nil build a two-element
            // argument list: TyperTypeName, then the Typerenv value defined just before. The list
            // is applied with null as the second argument. Typerenv holds the user environment
            // extended with an empty frame.
            env.lookupVariable(KnownSymbols.LoadCompiled).apply(MigrationConstants.TyperTypeName.crossCons(env.lookupVariable(KnownSymbols.Typerenv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TyperEnvResult, ImportUtils.wrapSexp(new Environment((Environment)ImportUtils.unWrapAsObject(env.lookupVariable(KnownSymbols.Typerenv)))))).forceAllSolutions();
            // Same call shape as the typer load, now with TyperCorrectorTypeName and
            // TyperEnvResult. TyperEnvResult is a new Environment built from the unwrapped
            // Typerenv after the typer load above has run, then wrapped back as an s-expression.
            // Both the typer load and that definition must therefore come before this line.
            env.lookupVariable(KnownSymbols.LoadCompiled).apply(MigrationConstants.TyperCorrectorTypeName.crossCons(env.lookupVariable(KnownSymbols.TyperEnvResult).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FlattenSubprojectAndActivexLibraries, new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FlattenSubprojectAndActivexLibraries, new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.BuildWholePaths, new MatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetModuleName, new MatchClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RemoveFromImplementsTable, new MatchClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RemovePreviousEntriesForSkeleton, new StreamClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadASkeleton, new StreamClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadASkeleton, new StreamClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadASkeleton, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadSkeletons, new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadActivexSkeletons, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadUserControlSkeleton, new SpecialFormClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadAllSkeletons, new SpecialFormClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ProcessPendingTypes, new SpecialFormClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ToStringMultiple, new PatternClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CambieMultiples, new PatternClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CambieMultiples, new PatternClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.HashtableObjToSegment, new PatternClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.MyLoadCompiledLoad, new FormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Stage1PreEnv, ImportUtils.wrapSexp(new Environment((Environment)ImportUtils.unWrapAsObject(env.lookupVariable(KnownSymbols.SystemEnvironment).apply(Compound.nil, null, globals)))))).forceAllSolutions();
            // The preprocess load follows the same two-element argument pattern. Its environment
            // value, Stage1PreEnv, is built from the result of applying SystemEnvironment to an
            // empty argument list, not from the user environment. SystemEnvironment must already
            // be bound when the definition just above runs.
            env.lookupVariable(KnownSymbols.LoadCompiled).apply(MigrationConstants.PreprocessTypeName.crossCons(env.lookupVariable(KnownSymbols.Stage1PreEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetCustomFileName, new FormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetFileNameKey, new FormClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetDirectoryName, new FormClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetFileCompleteName, new ClosureProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExecuteAdditionalPrettyPrinting, new ClosureProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExecuteAdditionalPrettyPrinting, new ClosureProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ApplyAdditionalFixesToTargetCode, new ClosureProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FixCurrentFileName, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ResetTranslateFileVars, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TranslateFile, new SpecialFormClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.EvalResultInEnvPostTranslation, new SpecialFormClosure(7, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.EvalResultInTheEnvironment, new FormClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsCreateTargetModule, new FormClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsPrettyPrintFile, new FormClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsGetVb7FileName, new FormClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsGetVb7FileTitle, new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetControlArrayFileTitle, new QueryClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GenerateMappingForImplementingMethod, new QueryClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GenerateMappingForImplementingMethod, new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.PerformPostPreProcessingChanges, new SpecialFormClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TranslateFiles, new SpecialFormClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddExtraTargetFiles, new SpecialFormClosure2(5, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.PrettyPrintSharedFilesBridge, new ProcedureClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetTargetModule, new ProcedureClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FormatToFile, new ProcedureClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CalculatePercentages, new ProcedureClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.InitOptiHashTables, new RuleClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RemoveCharFromString, new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.UserLibrariesGlobal, env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsLibraryPredicate, new QueryClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsLibraryPredicate, new QueryClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TypelibUtility, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FixUpgradeSupportCsharp, new QueryClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FixUpgradeSupportCsharp, new QueryClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddUpgradeSupportElem, new RuleClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddUpgradeSupportElemClass, new RuleClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddUpgradeSupportElem, new RuleClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddHelpSupport, new RuleClosure3(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.WriteExceptionsReport, new ConditionalClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.SetMigrationSettings, new ConditionalClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExecuteMigrationEvents, new ConditionalClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FilepathTable, env.lookupVariable(KnownSymbols.MakehashEqual).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExtractSourceFiles, new ConditionalClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.EntryPoint, new ProgramClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.SaveExtraFile, new ProgramClosure(10, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Vb6ToVb7, new MatcherClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadSkeleton, new MatcherClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetMethod, new MatcherClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.MakeVarDeclaration, new MatcherClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.DestroyTyper, new SolverClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CleanAndReinitTyper, new SolverClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CleanPhase1, new SolverClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadUserSkeleton, new SolverClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TyperProcessFileGroup, new ControlClosureAtom(0, env, globals))).forceAllSolutions();
            // Unlike its neighbours, this step is not a variable definition.
            // ObjectType.DefineTypeConstructor registers ProcessingFileGroupArrow against env and
            // globals, and its result is forced like every other step. It runs after
            // TyperProcessFileGroup is bound and before the namespace-mapping registrations.
            ObjectType.DefineTypeConstructor(KnownSymbols.ProcessingFileGroupArrow, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterNamespaceMappingInformation, new ControlClosureAtom(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterSharedNamespaceMappingInformation, new BindingClosureAtom(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AdjustSharedFiles, new BindingClosureAtom(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterCustomerSpecificMappings, new BindingClosureAtom(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ProcessResultApplySpecificRulesBeforePrinting, new BindingClosureAtom(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterLibraryTypeMemberCorrections, new DispatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.SetMigrationGlobalVars, new DispatchClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetUpgradeSolutionPath, new UpgradeSolutionClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GenerateOcxStates, new UpgradeSolutionClosure(1, env, globals))).forceAllSolutions();
            // The final definition doubles as the return value: its Flowable after
            // forceAllSolutions is what mainmethod returns, and Main discards it. A definition
            // added after this one would need to become the returned statement instead.
            return ((Sexp)env.defineVariable(KnownSymbols.ResetOcxStateGeneration, new UpgradeSolutionClosure(2, env, globals))).forceAllSolutions();
        }

        /// <summary>
        /// Produces the environment stored as Typerenv in mainmethod. It adjoins the empty frame
        /// PairFrame.nil to the given environment and returns the result wrapped as a Flowable. The
        /// globals parameter is not used by the body.
        /// </summary>
        public Flowable ExtendWithEmptyFrame(Environment env, Globals globals)
        {
            // Reassigning the parameter changes only this method's local reference, so the
            // caller's env variable still points at the original object. Whether adjoin also
            // changes that original is up to adjoin.
            env = env.adjoin(PairFrame.nil);
            // Wrapping makes the environment storable as a variable value. mainmethod later
            // recovers it with ImportUtils.unWrapAsObject when building TyperEnvResult.
            return ImportUtils.wrapSexp(env);
        }

        /// <summary>
        /// Process entry point. Builds the argument list, runs one mainmethod call on a new
        /// instance and exits.
        /// </summary>
        public static int Main(string[] args)
        {
            // The loop starts from Compound.nil, the empty list. With no arguments the list stays
            // nil through the loop.
            Compound argumentList = Compound.nil;
            // Each string is wrapped in a StringAtom and prepended, so after the loop the list is
            // backwards: for args a, b, c it holds (c b a).
            for (int index = 0; index < args.Length; index++) argumentList = new Compound(new StringAtom(args[index]), argumentList);
            // Reversing restores command-line order, turning (c b a) into (a b c) before
            // mainmethod binds it.
            argumentList = argumentList.reverse();
            // The argument list becomes the first part of a SegmentAtom whose second part is
            // Compound.nil. A fresh instance is used, so the first-use branch in mainmethod runs
            // only if MainBase leaves env and globals null. The Flowable returned by mainmethod is
            // ignored.
            new mainclass().mainmethod(new SegmentAtom(argumentList, Compound.nil));
            // The exit code is 0 whenever mainmethod returns normally. Nothing in the run's result
            // changes it.
            return 0;
        }
    }
}
