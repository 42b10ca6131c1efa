using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml;
using A;
using ZenleRex.TaxEngine;
using static ZenleRex.TaxEngine.TaxDataRep;
using SeriousBit.Licensing;
using ZPG = A.KQM;

namespace A
{
    #region Return Status Enum

    /// <summary>
    /// Validation outcomes raised while a return is checked. Members are numbered by position, so
    /// inserting or reordering shifts every later value; add new members just before
    /// LAST_DO_NOT_USE if values are stored or compared as integers.
    /// </summary>
    public enum IGG
    {
        FILE_NOT_FOUND,
        EMIGRATED,
        LEFT_CANADA,
        WorldSPIncError,
        CAIS_ERROR,
        RC267_RC268_RC269,
        NETFILE_DEAD,
        NETFILE_BANKRUP,
        NETFILE_BANKRUP2,
        EFILE_DEAD_BANKRUP,
        EFILE_BANKRUP_JAN1,
        HOME_PHONE_ERROR,
        WORK_PHONE_ERROR,
        ADDRESS_INVALID,
        ADDRESS_CITY_ERROR,
        ADDRESS_CP_ERROR,
        ADDRESS_INV_CHAR,
        ADDRESS_STNUMB_WARNING,
        L293_RL1_WARNING,
        SIN_NOT_VALID,
        DOB_NOT_VALID,
        RETURN_NOT_SAVED,
        ERROR_RETURN_NOT_SAVED,
        INVALID_DOB,
        NT_68_69_70_SUM_ERR,
        L9913,
        L5496_L141,
        T1206_F6835,
        T1206_F6834,
        T1206_F6835_F6834,
        T1172,
        Min_To_Max,
        S11_C_B,
        SpouseMore65,
        NotMarried,
        NotMarriedField,
        AgeLess18,
        SP_SIN_EQ_TP,
        NAICS_Not_Valid,
        EndFisNotDec31NoT1139,
        NoL465Allowed,
        No55YearOld,
        LoggingTaxNotLogInc,
        LoggingTaxGTLogInc,
        InvalidFirstNatID,
        AgeLess19,
        NAME_NOT_VALID,
        NegativeAmount,
        NegativeAmountLine,
        NegativeAmountLine2,
        S7Line240,
        ProvChanged,
        FedProvAmount,
        UnexpectedError,
        /// <summary>
        /// NoError sits among the error members, not at zero, so a default IGG value is
        /// FILE_NOT_FOUND rather than NoError; code must test for NoError explicitly.
        /// </summary>
        NoError,
        DateNotValid,
        T2222DaysError,
        FromDateYearError,
        FiscalYearError,
        FiscalYearMoreThanOneYear,
        FiscalYearEndError,
        Line130OtherError,
        SpouseIncNilErr,
        DEPEND_INC_NIL,
        ONLY_ONE_ELIGIBLE_DEP,
        ELG_DEPEND_MARIED,
        ELG_DEPEND_OLD18,
        ELG_DEPEND_RELATION,
        DEPEND331LS18,
        DEPENDBORDING_INC,
        DuplicateDepend,
        FiscalYearStartError,
        FiscalYearEndStartError,
        FiscalYearStartDayError,
        FiscalYearEndDayError,
        MissFiscalYearEnd,
        ChildExpNumbGt5,
        SFDAddressMissing,
        SFDBusinessNameMissing,
        GSTC_missing,
        ECR_missing,
        Language_missing,
        ForeignProprerty_missing,
        Amount1OR2,
        PrintError,
        SIN_EXISTS,
        SIN_EXISTS2,
        /// <summary>
        /// Members from here to the next marker are the warnings, but later warnings such as
        /// WARNING_22 and WARNING_23 sit outside this block, so position alone does not tell a
        /// warning from an error.
        /// </summary>
        WARNING_1, // *** WARNINGS ***
        WARNING_2,
        WARNING_3,
        WARNING_4,
        WARNING_5,
        WARNING_6,
        WARNING_7,
        WARNING_8,
        WARNING_10,
        WARNING_11,
        WARNING_12,
        WARNING_13,
        WARNING_14,
        WARNING_15,
        WARNING_16,
        WARNING_17,
        WARNING_18,
        WARNING_18_1,
        WARNING_20,
        WARNING_21,
        /// <summary>
        /// Start of the error block. The numbering has gaps, such as no ERROR_26 or ERROR_36; the
        /// suffix is only a label and does not equal the enum value.
        /// </summary>
        ERROR_1, // *** ERRORS ***
        ERROR_2,
        ERROR_3,
        ERROR_4,
        ERROR_5,
        ERROR_6,
        L5109_5110,
        ERROR_7,
        ERROR_8,
        ERROR_9,
        ERROR_10_14,
        ERROR_10_16,
        ERROR_11,
        ERROR_12,
        ERROR_13_B16,
        ERROR_13_B14,
        ERROR_14,
        ERROR_15,
        ERROR_16,
        ERROR_17,
        ERROR_18,
        ERROR_19,
        ERROR_20,
        ERROR_21,
        ERROR_22,
        ERROR_23,
        ERROR_24,
        ERROR_25,
        EI_AND_NO_INC,
        ERROR_27,
        ERROR_28,
        ERROR_29,
        ERROR_30,
        ERROR_31,
        ERROR_31_1,
        ERROR_32,
        ERROR_33,
        ERROR_34,
        ERROR_35,
        ERROR_37,
        ERROR_43,
        ERROR_44,
        ERROR_46,
        ERROR_47,
        ERROR_48,
        ERROR_49,
        ERROR_50,
        ERROR_50_1,
        ERROR_54,
        ERROR_55,
        ERROR_56,
        ERROR_57,
        ERROR_58,
        ERROR_59,
        ERROR_60,
        ERROR_61,
        ERROR_62,
        ERROR_63,
        ERROR_64,
        PARTNER_NAME_ERROR,
        T1163QUESTION1,
        T1163QuestionAafc,
        T1163QUESTION2,
        N_YEARS_FARM_MISSING,
        SFDInvalidPostalCode,
        AccountMethodMissing,
        Line1GTLine2,
        T4AP_B21GT12,
        L372_NoPension,
        L372NoSelfEmplNoEmpl,
        L374NoSelfEmplNoEmpl,
        L374WithElecNoRevoc,
        L372And374,
        L372L374GT12,
        CPT30ElecRevoke,
        CPT30ElecRevokeL5030,
        CPT30PriorElecRevoke,
        PrevElecAndPrevRevoc,
        L374_WithPrevRevoc,
        CPT30InvalidRevocation,
        L372NoElection,
        T4EB14_INVALID,
        WARNING_22,
        WARNING_23,
        YoungChildrenAmount,
        haveDirectDeposit,
        WARNING_SPOUSE_NET_CHANGED,
        FILE_NOT_FOUND1,
        FILE_FORMAT_ERROR,
        DESIGN_FILE_ERROR,
        SFDInvalidPCForProv,
        UCCBError,
        PARTNER_NOT_FOUND,
        PARTNER_SIN_NOT_FOUND,
        PARTNER_PIN_NOT_VALID,
        PARTNER_SIN_DUPLICATE,
        PARTNER_NO_PERC,
        PARTNER_PER_GT_100,
        PERC_NO_PARTNER,
        T1163_AMNT_NO_COMD,
        QC_PPIP_375_380,
        T1170_F6822_F6823,
        T1170_F6824_F6825,
        /// <summary>
        /// These four count returns against a limit; they sit among validation members, so any
        /// range test over the error block would include them.
        /// </summary>
        ReturnsCounter,
        ReturnsCounterENT,
        MaxReturnsCounter,
        MaxReturnsCounterENT,
        S10_LINE377,
        S10_LINE380_101,
        S10_LINE380_375,
        S10_LINE379,
        S10_LINE379_2,
        ERROR_NU_5823_5900,
        T2222_SPAN_LESS6Months,
        T2222_AandBOverlap,
        UCCB_NOT_PROVIDED,
        SPOUSE_UCCB_NOT_PROVIDED,
        UCCB_NOT_ON_LOWER_INC,
        F145_NOT_ON_Higher_INC,
        MB6131_NOSELFEMP,
        YukonFirstNationError,
        YukonFirstNationQuestion,
        TUITION_CARRYFORWARD,
        AGE_ERROR,
        AGE_WARNING,
        ForeignTaxNoInc,
        ForeignIncNoTax,
        ForeignTslipTaxNoCountry,
        ForeignTslipTaxNoCountry2,
        T5013_PARTNER_ID_TSID,
        RENTAL_NAICS,
        F366_F352,
        ERROR_5904_5825,
        L385_388,
        L5363_385,
        L5378_385,
        LQ382,
        L6803_6802,
        FED_L365,
        LNK_L365,
        LNK_L370,
        Linked_L6803,
        LINES_MISSMATCH,
        F5529_F5522,
        T4L81Missing,
        T4box81SfdError,
        T4C11L14Extra,
        SelfProvMissing,
        MB479DisabledCredit,
        MB48FitnessCredit2,
        SavingT1032,
        SavingMedical,
        T1032L6804,
        T1032L6804LNK,
        SavingS6,
        BothReturnsClmS6,
        Line127_253,
        T3Box24,
        DeceasedNoGst,
        DeceasedNo453,
        DeceasedNoDD,
        BankrupNoDD,
        DeceasedNoCredits,
        BankruptNoCredits,
        T1032SpouceSinMissing,
        T1032L6802L6804,
        T1032NoPensionToSplit,
        T1032L6806L130,
        SeAccountMethodCash,
        T1163PartProf,
        T1163NotValid,
        OSHPTGError,
        ONBENError,
        ONBENLinkedError,
        ONBENError2,
        ONBENError3,
        ONBENError4,
        ONBENError5,
        MBBookCreditsNoSelfEmpl,
        SKEduTypeError, // Full Time and/or (Post) Secondary
        SKEduRebateError, // Eligible Institution only one selected
        SKEduRebateIncomple, // Community College + Text Name
        SKEduRebateProgConflict, // Credit Certificate + income information is missing
        BankRupt_HBP,
        BankRupt_LPP,
        BankRupt_L488,
        AltDiscount,
        AltBankrupt,
        AltDead,
        DiscountNumbEmpty,
        DiscountSignDt,
        T1MNotCompleted,
        ImportError,
        F5354_F122_F126,

        PartNumberError, // Error in partnership number (BN)
        TaxShelterNumberError, // Error in tax shelter number
        PartPercError, // Partners percentage is out of range (0-100%)
        TotPercError, // Partners percentage not equal to 100%
        PartNameError, // Partners name is not on this partnership
        ClosInvNoOpenInv, // Closing inventory amount = 0, but sales or taxable income not = 0
        T2125ChartA, // T2125 Chart A data error occurred

        AddressMissing,

        T1014_1NeedSelEmpl, // MartCommAddAdjust (1.4.1) need SelEmpl T2125 data
        L6055_L6063, // Line 6055 and Line 6063 need to be filled

        InvaliPerValue,

        OptimizerNotNeeded,
        L5507NoSelfEmployment,
        TaxDeductedAndNoIncome,

        FolderNotValid, // folder not valid

        ForeignPensionDeduc, // Foreign Pension / Deduc910 question

        UseT2125Professional,
        UseT2125Business,
        EligDependSaving,

        ConfirmCopy,
        ConfirmClear,

        DBNotOpen,
        ONCreditDaysError,
        DisabilityClaimWarning125, // propose to claim L316 on L125 
        DisabilityClaimWarning316, // propose to claim L125 on L316 
        DisabilityLine152_316, // disability claim error (when both L152 and L316 are present)
        DisabilityClaimWarning357, // propose to claim L126 on sp's L357 
        Line351IsNilPrompt, // Please verify the Child Tax Benefit amount to be entered because the difference between the AFNI and SPNI is $421.56 or less.
        Line5912IsNilPrompt, // Please verify the WITB Supplement amount to be entered because the difference between the AFNI and SPNI is $1,500 or less.
        Line372CPT30, // When there is no amount in line 372...
        IncomeNoCPT30, // CPT30 not needed - no self employment income
        EarlySelfEmplCPT30, // CPT30 not needed - election before self-employment
        SelfEmplNoCPT30, // CPT30 not needed - no previous election
        DisabilityClaimWarning318,

        RC269_L5118_L5119, // Line 5121 should be = 0
        RC269_L5122_Zero, // Line 121 should be = 0
        RC269_L5122_L5123_NotZero, // Line 121 and 123 sum should not equal 0
        RC267_L5124_5122, // If L5124 not nil, lines L5122 and L5126 should be not nil
        RC267_L5123_5124, // If amount in L5123 don't agree with amount in L5124. Please verify.
        RC268_L5123_5125, // If amount in L5123 don't agree with amount in L5125. Please verify.

        ForeignPropYes, // When extra info is required in the Foreign property section
        ForeignPropPrevYearSet, // When Prev Year box in checked for Foreign Property form, the other boxes should remain unchecked
        Line453Student, // Student to claim minimum basic personal credits only (0% credits are not allowed).
        ON479PropError, // Ontario property form data require
        Line369Error, // S7 Line 369 Error

        Line318Error, // Line 318 vs Line 324 error

        F5548_5549_Prov,
        CCA_CLASS_DUP,

        MINIMUM_TAX,
        T3Box42, // Box42 error

        /// <summary>
        /// Still part of the enum even though it is not shown in the UI; removing it would renumber
        /// every member after it.
        /// </summary>
        RRSP_LIMIT_MISSING, // "Archive" - not used in UI

        L488_CHECKED,
        QC_FARM_MAIN_PRUDUCT,
        QC_FARM_MAIN_PROV,
        QC_FARM_NAME_PROV, // "Province name is empty on Quebec Farmers Abstract form"
        QC_T5_RL3_MISSMATCH, // "Warning! T5 and RL3 missmatch"
        TP350_1_COPY_ERROR, // "TPD Schedule - Copy mismatch"

        FitnessClaimed, // "Fitness Amount already claimed" (from Fitness and Art)
        ArtsClaimed, // "Arts Amount already claimed" (from Fitness and Art)
        FitnessArtMaxClaimed,

        FS13_Line101,
        FS13_Line5363,
        FS13_Line5355,

        // PEI Disability Prompt
        Line210Prompt,

        NL6173_SANITY,
        NL6173_SANITY120,

        MBL6145_SANITY,
        MBL6148_SANITY,
        MBL6145_6086_SANITY,

        // ON Annex E
        ANNEXEC_ERROR1,
        ANNEXEC_ERROR2,
        ANNEXEC_ERROR3,
        ANNEXEC_ERROR4,

        ONDependants,
        SIN_ZERO,

        T4PROV,
        T4RL1PROV,
        T4L55NoQC,
        T4PROVOK,
        T4CPPExempt,
        Box26CPPWarning,
        T4EIExempt,

        ADDR_MISS,
        ADDR_CP_ONLY,
        ADDR_CITY,
        ADDR_STRNUM,
        ADDR_CP,
        NOT_QC_RES,

        PHONE_REQ,
        DOB_SP_REQ,
        NAME_SP_REQ,
        INC_SP_NIL,
        SP_SIN_SUP_SIN,
        SIN_SUP_SIN,
        QC_SEX,

        RL3_ERR1,
        L94_L31,
        Line1071,
        Line1481,
        L1541,
        Line2071,
        L2501, // dependants propensions test
        L2761,
        L2871,
        L2971,
        QCLine436,
        QCLine437,
        QLine449,

        L4611,
        L4621,

        QCAlimony,
        QCAlimony2,
        QCT778List,
        QCDepsCNT,
        QCLM_3_M,
        QCLM_L515,
        ANN_D_NOT,
        T5007_RL5,
        QC_AN_C_L96_1,
        QC_AN_C_L96_2,
        QC_AN_B_L33_1,
        QC_AN_P_L86_89,
        QC_SpouseDD,
        QC_RRSP_WRN,
        RL10_WRN,

        RL10_L413,
        ANN_D_WRN,
        ANN_D_WRN2,
        LINE185_2,
        LINE185_3,
        LINE185_4,

        LINE103_101,
        LINE103_102_101,
        NewComerPartialInc, // Warning only Quebec - Partial Income
        PROF_ADDR1,
        PROF_ADDR2,
        PROF_ADDR3,
        PROF_ADDR4,
        PROF_FISCAL,
        PROF_PROD,
        PROF_HM1,
        PROF_HM2,
        Line453LNK,
        ANN_Q_RL2,
        MART_ST_CHG_ERR,
        ANND_46_52,
        DEP_DOB_NOT,
        C0296T,
        TP_D_Line454,

        F5013L24,

        AGENCY_INC_NO_CODE,
        TP_D_L241_WARNING,
        Line319NotNeeded,

        Line324NotNeeded,
        NBLowIncomeCredit,

        // Security patch
        ValidateInstr1,
        ValidateInstr2,
        EnterPass,
        FileDoesNotExit,
        NWTFirstNationResidencyCode,
        NWTFirstNationResidencyCode2,
        FS9L343, // NWT FirstNationAlot Q reference

        RC383L5363, // invalid INAC number (BC Q6)
        BC_NT_Tlicho_Empty, // BC/NT Tlicho Residency not set
        NT_Tlicho1and2_error, // NT and Dene/Tlicho set to Both Dene and Tlicho (can't host both schedules)
        NT_Tlicho2_error1, // Dene/Tlicho On
        NT_Tlicho2_error2, // Residency not 5
        BC_Tlicho2_Error1, // Residency = 6
        BC_Tlicho2_Error2, // THE YEAR IS NOT VALID

        TP59_TP64_3,
        TP64_3Date,
        TP64_NotNeeded,

        VD358Error,

        S7Transfers, // "Sec 7 groupings not completed"

        LinkSpouceNetIncome,
        LinkSpouceNetIncomeW,

        NETFILE_EXCLUSION,

        NETFILE_SUCEESS,
        NETFILE_FILEPATH,
        NETFILE_TRANSMIT,

        MESSAGE_PANE,
        // Linked returns validation errors
        LINKED_ERROR1,
        LINKED_ERROR2,
        LINKED_ERROR3,
        LINKED_INFO,

        // Schedule 10 Penial Interest
        T1032_ERROR,

        F5349_F5350,

        InvalidPCForProv,

        T778_S11,

        NAICS_SelectError,

        FormCopyPartError,

        FormCopyLinkError,

        ScheduleTL66,
        ScheduleTL68,

        // T2017 validation errors for DTC surplus calculation
        T2017Error1,
        T2017Error2,
        T2017Error3,
        T2017Error4,
        T2017Error5,
        T2017Error6,
        T2017Error7,
        T2017Error8,
        T2017Error9,

        // NF federal L6098 validation
        L6098Error1,

        FS1APromt,

        // Sched S 5311, 5312
        ScheduleS_err1,
        ScheduleS_err2,

        F5363F114, // (5363) BC / NWT Error

        DividEntryError,

        T1032_NotSet,

        // Annexe Q Flag Not Checked
        AnnexeQ_NotSet,
        Not_linked,
        NL_DIVIDENT,

        TP_B_LINE60,

        FS1A_SP_ClaimIt,
        FS1A_T1032Claim,
        FS1A_NoClaimCheck,
        FS1A_NotMarried,
        FS1A_IsBankrupt,
        FS1A_TPIncar,
        FS1A_NoDep,
        FS1A_MinimumTax,

        FS1AF496,
        Box17SetNonQC,

        TP_K_Line14Required,

        Line397_1UnionName,
        RL16DataMismatch,
        RL16DataMismatch2,

        DOD_LINKED_ERR,
        QC_AQ_DUPLICATE,

        L232ForTaxExcessWarning,
        QC250ForTaxExcessWarning,
        SwappingSINs,

        T4RL1_LineG_1,
        T4RL1_LineI_1,
        T2222MedTravel,
        T2222MedTravel2,

        // T1135 WARNINGS AND ERROR MESSAGES
        T1135_AorB_notSet,
        T1135_AorB_notSet2,
        T1135_AorB_notSet3,
        T1135_B_Not_Filled,
        T1135_A_B_Filled,
        T1135_B_A_Filled,
        T1135_A_TypeProperty,
        T1135_A_CountryCode,
        T1135_A_Income,
        T1135_A_GorP,
        T1135_B_IncompleteLine,
        T1135_CertNameRequire,
        T1135_A_IncomeGT250K,






        L372_AndPrevElec,
        L374_NoPrevElec,

        ScheduleVL80NoClaim,
        ScheduleJLine2Error,
        Box6Error,
        SchedJLine32Error,
        ScheduleJAndLess70,
        ScheduleJLine2TPZ1029,




        // Annex I
        AnnexeI_L47NOInfo,
        AnnexeI_L34Missing,
        AnnexeI_T778Prompt,

        AnnexeD_L32,
        AnnexeD_L32_2,
        AnnexeD_L44,
        AnnexeD_L44_2,
        AnnexeD_Line14_2Missing,
        InvalidStreetNumb,
        NS428FireFighter,
        TP_1029_TM, // Should you wish to prepare a T1029 for the taxpayer?
        T1032NoSQ, // Schedule 10 selected but with no Annex Q form selected. Both forms required for proper completion of Schedule 10.
        SQNoT1032, // Annex Q selected but with no Schedule 10. Both forms required for proper completion of Schedule 10.
        TP_B_PartD, // Taxpayer needs to fill Part D when CCA is claimed
        Line303_326S11Tr,
        Line104_TPD_Line107, // Captial Loss other than farm or fishing property
        T1029BFError, // Completed By Government Requires Completed by Accountant
        TP391Error, // TP-391 first name required when TP-391 is all caps
        T1029BFL98, // Taxpayer should receive total from adding general rate days from line 97 and high rate days from line 98
        T1029BFL96, // Taxpayer must enter minimum wage line 96 if Total days on line 31 invalid, must not equal 0
        T1029BFL38_48,
        H00D12,
        H0D32A,
        H0D35A,
        H00D44,
        H00D50,
        H0D40A,
        H0D40B,
        H0D40C,
        H0D40D,
        H0D40E,
        H0D40F,
        H0D40G,
        H0D40H,
        H0D32B,
        H0D44A,
        H00D13,
        H00D13A,
        A00D16,
        FS9L354,
        F5898F340,
        F5898F141,
        F5355Missing,
        BCNoSaleTaxCheck,
        TP_P_L57_58,
        L97_L101,
        F232Error,
        AnnexeH_Line2,
        H00H84,
        H00H84_52,
        PrincialRestPrompt,
        TP1029TML27,
        TP1029TML40,
        TP1029TML26,
        TPL_PIN,
        TPJ_ERR1,
        TPJ_ERR2,
        T5013L156,
        FitnessArtWarning1,
        FitnessArtWarning2,
        T2091Error1,// Farm error
        T2091Error2,// Farm error
        T2091Error3,// Farm error
        L179T2091_1,// Farm error
        L179T2091_2,// Farm error
        L179T2091_3,// Farm error
        L179T2091_4,// Farm error
        L5833TotalError,// Ontario Farm error
        L313TotalError,
        ON_BN_L6119,
        T183Error,
        F316ClaimedLastYear,
        Line488Prompt,
        HBPdesignatePayment,
        LLPdesignatePayment,
        Line5354Prompt,
        TP274_IND1Error, // TP-274 indicator 1 is empty
        TP274_TermsError, // TP-274 TASC vs LASC terms
        SIN_NOT_VALID2, // SIN number validation error
        INVALID_DATE, // Invalid Date error
        InvalidPostalCode, // invalid postal code, format or mismatch with PC listing
        InvalidProvince, // invalid province is not valid two char code
        EntriesMismatch,
        TP_D_Line390, // TP - D Line 390 has text
        MB779S2Error, // Education text amounts
        MB779S2Error2, // required text
        NOAemail, // communication preference
        NOApaper,
        MBSchoolCreditLess65,
        MBSchoolCreditLess55,
        MBF6106Zero,
        MBF6122Zero,
        MB479ClmF5812,
        NOAEmpty,
        CCBAustinProof,
        FileSpReturnReminder,
        UseT128useT776,
        UseT80useT2125,
        QC_MINIMUM_TAX,
        BusFormNotFilled,
        BusFormNotFilled_T3,
        BusFormNotFilledT4AP,
        TP_SP_DeceasedPromt,
        TP_DeceasedPromt,
        SP_DeceasedPromt,
        SpouseRetNotFiled,

        T1032L6806_L6807Age65,
        T1032L6806_L6807SpAge65,
        T1029SA_er,

        PS14_Claimed,
        PS14_L6014_Promt,

        FIRE_FIGHTER_CREDIT,

        Linked_F398_Sanity,
        /// <summary>
        /// Sentinel that marks the end of the enum. Its value equals the number of real members, so
        /// it can bound loops or array sizes, but it must never be raised as a result.
        /// </summary>
        LAST_DO_NOT_USE // Do not use this as got value
    }

    #endregion

    #region Return Type Enum

    /// <summary>
    /// Kind of return. The values 0, 1 and 2 are fixed explicitly, so they keep their meaning if
    /// members are reordered; zero, the default, is a regular return.
    /// </summary>
    public enum FPG
    {
        S = 0, // regular
        N = 1, // Deceased
        W = 2 // Bankrupt
    }

    #endregion

    #region GSTC Status Enum

    /// <summary>
    /// Same member names as FPG but starting at 1, so the default value 0 is not a defined member;
    /// a field that was never set cannot be mistaken for S.
    /// </summary>
    public enum TPG
    {
        S = 1,
        N = 2,
        W = 3
    }

    #endregion

    #region ECR Status

    /// <summary>
    /// Each member takes its value from VGG, so the two enums stay numerically equal and casting
    /// between them keeps the meaning; changing a VGG value changes this one too.
    /// </summary>
    public enum YPG
    {
        S = VGG.S,
        N = VGG.N,
        W = VGG.W,
        O = VGG.O
    }

    #endregion

    #region CMC Status

    /// <summary>
    /// Source of the YPG values; keep S through O at 0 through 3 unless YPG is meant to change with
    /// it.
    /// </summary>
    public enum VGG
    {
        S = 0,
        N = 1,
        W = 2,
        O = 3
    }

    #endregion

    #region CAIS Status

    /// <summary>
    /// Uses the same 0 to 3 values as VGG but is declared on its own, so changing one does not
    /// change the other.
    /// </summary>
    public enum QPG
    {
        S = 0,
        N = 1,
        W = 2,
        O = 3
    }

    #endregion

    #region IPG

    /// <summary>
    /// Contract for reading filings. YP and ZP expose the filing tabs and their values as typed
    /// DataTables.
    /// </summary>
    public interface IPG
    {
        string OP(QBG S);
        string KP(QBG S);

        string ND();
        StringCollection GD();
        /// <summary>
        /// Builds an XmlDocument for the given QBG; the two flags are passed through by the
        /// implementation.
        /// </summary>
        XmlDocument MD(QBG S, bool N, bool W);

        void DD();

        StringCollection XD(bool S);
        StringCollection WD();
        /// <summary>
        /// Overload of WD; the flag selects a variant of the collection returned by the
        /// parameterless form.
        /// </summary>
        StringCollection WD(bool S);

        ArrayList OD();

        StringCollection ZD();
        void AD();
        bool YD();

        void AP();

        void UP(string S, string N);

        // FormCopyValidation (fs 14.2)
        void TP(string S, string N);

        void FP();

        FilingsTabDataTable YP { get; }
        FilingsValuesDataTable ZP { get; }
    }

    #endregion

    #region VPG (ADT Interface)

    /// <summary>
    /// Read-only view of one form field. The trailing numbers in the comments are the field's
    /// column codes, kept for cross-reference.
    /// </summary>
    public interface VPG
    {
        string O { get; } //2 //value char
        string K { get; } //4 //auto jump
        string Z { get; } //5 //auto jump for double digits year
        string T { get; } //10 //field name
        string M { get; } //102X //field type
        /// <summary>
        /// Typed as QPG, the CAIS status enum, so the value must be one of S, N, W or O (0 to 3).
        /// </summary>
        QPG D { get; } //20 //field type (const) //enum cais
        /// <summary>
        /// The only settable member, so a field's bitmap number can be reassigned after load while
        /// the rest stay fixed.
        /// </summary>
        int V { get; set; } //90 //bitmap number
        string C { get; } //1002X //list - tbd
        string R { get; } //desc1  
        string L { get; } //desc2 
        string A { get; } //A double-rtf
        string U { get; } //hidden value
        string Q { get; } //hidden fieldname 
        string P { get; } //hidden bitFields
        string B { get; } // return field name
        string ES { get; } //501 return field name
        string SS { get; } //5 //auto jump for double digits year
    }

    #endregion

    #region QBG

    public interface QBG
    {
        void AA();
    }

    /// <summary>
    /// Handler signature for events that pass only the sender, as CBG.T uses.
    /// </summary>
    public delegate void VBG(object sender);

    #endregion

    #region CBG Interface

    /// <summary>
    /// B is a query member; T and M are events subscribers attach to. M also passes a form name.
    /// </summary>
    public interface CBG
    {
        bool B();
        event VBG T;

        event IBG M;
    }

    public delegate void IBG(object sender, string form);

    /// <summary>
    /// Database access contract. B hands out the underlying ADO.NET connection, so callers share it
    /// through this interface rather than opening their own.
    /// </summary>
    public interface APG
    {
        #region CS

        System.Data.IDbConnection B { get; }

        #endregion

        #region ES

        string ES { get; }

        #endregion

        string TS { get; }

        string MS { get; }

        #region AS

        int AS { get; }

        #endregion

        int FS { get; }

        #region SS

        string SS { get; }

        #endregion

        void JS();

        #region OS

        /// <summary>
        /// Looks up a list of ZPG entries by key; ZPG is the alias declared in the using
        /// directives.
        /// </summary>
        List<ZPG> OS(string S);

        /// <summary>
        /// Two forms of QS: one takes a DataTable directly, the other a name plus a DataTable; both
        /// take an int argument.
        /// </summary>
        void QS(DataTable S, int N);

        void QS(string S, int N, DataTable W);

        #endregion

        void WS();

        void GS(string S);

        #region YS

        void YS(DataTable S);

        void YS(string S);

        #endregion

        #region ZS

        void ZS(DataRow S);

        /// <summary>
        /// The out flag is assigned by the implementation, so callers must read it after the call
        /// instead of passing in a preset value.
        /// </summary>
        void ZS(string S, DataRow N, out bool W);

        #endregion

        #region VS

        void VS(DataRow S);

        void VS(string S, DataRow N);

        #endregion

        void IS(DataRow S);

        void IS(string S, DataRow N);

        void CS(int S);

        /// <summary>
        /// Returns an int for the given string key; the meaning of that value depends on the
        /// implementation.
        /// </summary>
        int KS(string S);
    }

    #endregion
}
