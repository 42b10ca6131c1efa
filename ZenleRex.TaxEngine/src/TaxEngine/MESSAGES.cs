namespace TaxEngine
{
    /// <summary>
    /// Every member carries an explicit value, and the values run without a gap from 0 to 782.
    /// LAST_DO_NOT_USE has no initializer, so it takes 783, one past the last real message. That
    /// makes it equal to the count of real messages whenever the run stays gapless. A new message
    /// belongs directly above LAST_DO_NOT_USE with the next number, so both that run and the
    /// sentinel stay correct. C# accepts two members with the same value without complaint, and a
    /// cast or a switch would then match either name. Changing an existing number changes what any
    /// stored or compared integer refers to.
    /// </summary>
    public enum MESSAGES
    {
        /// <summary>
        /// The file not found
        /// </summary>
        FILE_NOT_FOUND = 0,
        /// <summary>
        /// Because FILE_NOT_FOUND holds 0, default(MESSAGES) and an uninitialized field of this
        /// type both read as FILE_NOT_FOUND, not as NoError.
        /// </summary>
        EMIGRATED = 1,
        LEFT_CANADA = 2,
        /// <summary>
        /// The is a <see cref="MesCle">taxpayer's income</see> saved in WORLD
        /// does not match the one calculated by DiscFile
        /// </summary>
        WorldSPIncError = 3,
        /// <summary>
        /// The return seems to have an error CAIS vs. DiscFile
        /// </summary>
        CAIS_ERROR = 4,

        /// <summary>
        /// Cannot be generated because the program has been altered!
        /// </summary>
        RC267_RC268_RC269 = 5,
        /// <summary>
        /// The NETFILE has been Dead. Visit our Webpage Root for additional information.
        /// </summary>
        NETFILE_DEAD = 6,
        /// <summary>
        /// Your NETFILE access has been declared Bankrupt. Visit our Webpage Root for additional information.
        /// </summary>
        NETFILE_BANKRUP = 7,
        /// <summary>
        /// NETFILE access has been declared Bankrupt for xxxxxxx 
        /// </summary>
        NETFILE_BANKRUP2 = 8,
        /// <summary>
        /// The EFILE has been Dead or Bankrupt.
        /// </summary>
        EFILE_DEAD_BANKRUP = 9,
        /// <summary>
        /// Your access was declared Dead or Bankrupt on Jan 1. 2003 
        /// </summary>
        EFILE_BANKRUP_JAN1 = 10,
        HOME_PHONE_ERROR = 11,
        WORK_PHONE_ERROR = 12,
        ADDRESS_INVALID = 13,
        ADDRESS_CITY_ERROR = 14,
        ADDRESS_CP_ERROR = 15,
        ADDRESS_INV_CHAR = 16,
        ADDRESS_STNUMB_WARNING = 17,
        L293_RL1_WARNING = 18,
        SIN_NOT_VALID = 19,
        DOB_NOT_VALID = 20,
        RETURN_NOT_SAVED = 21,
        ERROR_RETURN_NOT_SAVED = 22,
        INVALID_DOB = 23,
        NT_68_69_70_SUM_ERR = 24,
        L9913 = 25,
        L5496_L141 = 26,
        T1206_F6835 = 27,
        T1206_F6834 = 28,
        /// <summary>
        /// The values of Columns 8 and 9 cannot both be non-zero.
        /// </summary>
        T1206_F6835_F6834 = 29,
        T1206_F6836_F232 = 30,
        T1172 = 31,
        Min_To_Max = 32,
        S11_C_B = 33,
        SpouseMore65 = 34,
        NotMarried = 35,
        NotMarriedField = 36,
        AgeLess18 = 37,
        SP_SIN_EQ_TP = 38,
        NAICS_Not_Valid = 39,
        EndFisNotDec31NoT1139 = 40,
        NoL465Allowed = 41,
        No55YearOld = 42,
        LoggingTaxNotLogInc = 43,
        LoggingTaxGTLogInc = 44,
        InvalidFirstNatID = 45,
        AgeLess19 = 46,
        NAME_NOT_VALID = 47,
        NegativeAmount = 48,
        NegativeAmountLine = 49,
        NegativeAmountLine2 = 50,
        S7Line240 = 51,
        ProvChanged = 52,
        FedProvAmount = 53,
        UnexpectedError = 54,
        /// <summary>
        /// NoError is 55, not 0. A check against zero or default(MESSAGES) therefore does not test
        /// for "no error"; compare to NoError by name.
        /// </summary>
        NoError = 55,
        DateNotValid = 56,
        T2222DaysError = 57,
        FromDateYearError = 58,
        FiscalYearError = 59,
        FiscalYearMoreThanOneYear = 60,
        FiscalYearEndError = 61,
        FiscalYearEndDec31 = 62,
        Line130OtherError = 63,
        SpouseIncNilErr = 64,
        DEPEND_INC_NIL = 65,
        DEPEND_SIN_ERROR = 66,
        /// <summary>
        /// One of the dependants does not have a SIN.
        /// </summary>
        NULL_DEPEND_SIN = 67,
        ONLY_ONE_ELIGIBLE_DEP = 68,
        /// <summary>
        ///  One or several of dependant are married, but the <see cref="Tax.Singleness"/> field is not marked
        /// </summary>
        ELG_DEPEND_MARIED = 69,
        ELG_DEPEND_OLD18 = 70,
        ELG_DEPEND_RELATION = 71,
        DEPEND331LS18 = 72,
        DEPENDBORDING_INC = 73,
        DuplicateDepend = 74,
        FiscalYearStartError = 75,
        FiscalYearEndStartError = 76,
        FiscalYearStartDayError = 77,
        FiscalYearEndDayError = 78,
        MissFiscalYearEnd = 79,
        /// <summary>
        /// . You can only enter a maximum of five children eligible for the child care expenses deduction.
        /// </summary>
        ChildExpNumbGt5 = 80,
        SFDAddressMissing = 81,
        SFDBusinessNameMissing = 82,
        GSTC_missing = 83,
        ECR_missing = 84,
        Language_missing = 85,
        ForeignProprerty_missing = 86,
        IndianActQst = 87,
        IndianActT90Missing = 88,
        F38105_no_ExmpIncome = 89,
        ExmpIncome_no_F38105 = 90,
        ExmpIncome_no_IndianActT = 91,
        IncludedAmounts_IndianActT90 = 92,
        Amount1OR2 = 93,
        PrintError = 94,
        SIN_EXISTS = 95,
        SIN_EXISTS2 = 96,
        /// <summary>
        /// The WARNING_n and ERROR_n suffixes do not match the enum values, and some suffixes are
        /// skipped (WARNING_3, WARNING_9, ERROR_26). Look members up by name, never by working out
        /// a value from the suffix.
        /// </summary>
        WARNING_1 = 97,
        WARNING_2 = 98,
        WARNING_4 = 99,
        WARNING_5 = 100,
        WARNING_6 = 101,
        WARNING_7 = 102,
        WARNING_8 = 103,
        WARNING_10 = 104,
        WARNING_11 = 105,
        /// <summary>
        /// ""Ramilee" means a person who takes into account 
        /// one or more unemployment insurance beneficiaries."
        /// </summary>
        WARNING_12 = 106,
        WARNING_13 = 107,
        WARNING_14 = 108,
        WARNING_15 = 109,
        WARNING_16 = 110,
        WARNING_17 = 111,
        WARNING_18 = 112,
        WARNING_18_1 = 113,
        WARNING_20 = 114,
        WARNING_21 = 115,
        ERROR_1 = 116,
        ERROR_2 = 117,
        ERROR_3 = 118,
        ERROR_4 = 119,
        ERROR_5 = 120,
        ERROR_6 = 121,
        /// <summary>
        /// L5109_5110 sits between ERROR_6 and ERROR_7, and its value, 122, keeps the run gapless.
        /// Position in the list therefore tells nothing about grouping.
        /// </summary>
        L5109_5110 = 122,
        ERROR_7 = 123,
        ERROR_8 = 124,
        ERROR_9 = 125,
        ERROR_10_14 = 126,
        ERROR_10_16 = 127,
        ERROR_11 = 128,
        /// <summary>
        /// You cannot generate the Return for Drop Off because there is no information 
        /// in any of Columns 16 or 240 on the tax optimization screen.
        /// </summary>
        ERROR_12 = 129,
        ERROR_13_B16 = 130,
        ERROR_13_B14 = 131,
        ERROR_14 = 132,
        ERROR_15 = 133,
        ERROR_16 = 134,
        ERROR_17 = 135,
        ERROR_18 = 136,
        ERROR_19 = 137,
        ERROR_20 = 138,
        ERROR_21 = 139,
        ERROR_22 = 140,
        ERROR_23 = 141,
        ERROR_24 = 142,
        ERROR_25 = 143,
        EI_AND_NO_INC = 144,
        ERROR_27 = 145,
        ERROR_28 = 146,
        ERROR_29 = 147,
        ERROR_30 = 148,
        ERROR_31 = 149,
        ERROR_31_1 = 150,
        ERROR_32 = 151,
        ERROR_33 = 152,
        ERROR_34 = 153,
        ERROR_35 = 154,
        /// <summary>
        /// The ERROR_n suffixes jump (35 to 37, 37 to 43) while the values stay consecutive, 154 to
        /// 156. Re-deriving values from the names would collide with members further down.
        /// </summary>
        ERROR_37 = 155,
        ERROR_43 = 156,
        ERROR_44 = 157,
        ERROR_46 = 158,
        ERROR_47 = 159,
        ERROR_48 = 160,
        ERROR_49 = 161,
        /// <summary>
        /// One of the elegible dependants is not single.
        /// </summary>
        ERROR_50 = 162,
        /// <summary>
        /// Cannot be generated because the program has been altered!
        /// </summary>
        ERROR_54 = 163,
        F6089_not_married = 164,
        ERROR_55 = 165,
        ERROR_56 = 166,
        ERROR_57 = 167,
        ERROR_58 = 168,
        ERROR_59 = 169,
        ERROR_60 = 170,
        ERROR_61 = 171,
        ERROR_62 = 172,
        ERROR_63 = 173,
        ERROR_64 = 174,
        PARTNER_NAME_ERROR = 175,
        T1163QUESTION1 = 176,
        T1163QuestionAafc = 177,
        T1163QUESTION2 = 178,
        N_YEARS_FARM_MISSING = 179,
        SFDInvalidPostalCode = 180,
        AccountMethodMissing = 181,
        Line1GTLine2 = 182,
        T4AP_B21GT12 = 183,
        L372_NoPension = 184,
        L372NoSelfEmplNoEmpl = 185,
        L374NoSelfEmplNoEmpl = 186,
        L374WithElecNoRevoc = 187,
        L372And374 = 188,
        L372L374GT12 = 189,
        CPT30ElecRevoke = 190,
        CPT30ElecRevokeL5030 = 191,
        CPT30PriorElecRevoke = 192,
        PrevElecAndPrevRevoc = 193,
        L374_WithPrevRevoc = 194,
        CPT30InvalidRevocation = 195,
        L372NoElection = 196,
        T4EB14_INVALID = 197,
        WARNING_22 = 198,
        WARNING_23 = 199,
        YoungChildrenAmount = 200,
        WARNING_SPOUSE_NET_CHANGED = 201,
        /// <summary>
        /// FILE_NOT_FOUND1 (202) is a separate value from FILE_NOT_FOUND (0). A test for one does
        /// not match the other.
        /// </summary>
        FILE_NOT_FOUND1 = 202,
        FILE_FORMAT_ERROR = 203,
        DESIGN_FILE_ERROR = 204,
        SFDInvalidPCForProv = 205,
        UCCBError = 206,
        PARTNER_NOT_FOUND = 207,
        PARTNER_SIN_NOT_FOUND = 208,
        PARTNER_PIN_NOT_VALID = 209,
        PARTNER_SIN_DUPLICATE = 210,
        PARTNER_NO_PERC = 211,
        PARTNER_PER_GT_100 = 212,
        PERC_NO_PARTNER = 213,
        T1163_AMNT_NO_COMD = 214,
        QC_PPIP_375_380 = 215,
        T1170_F6822_F6823 = 216,
        T1170_F6824_F6825 = 217,
        ReturnsCounter = 218,
        ReturnsCounterENT = 219,
        MaxReturnsCounter = 220,
        MaxReturnsCounterENT = 221,
        /// <summary>
        /// There is an error with the figures that have been entered in the Basic/Advanced. To continue, you must change your figure for Line 164 or Line 214.
        /// </summary>
        S10_LINE377 = 222,
        /// <summary>
        /// The Disability Tax Credit claim should not be completed. This claim should be removed.
        /// </summary>
        S10_LINE380_101 = 223,
        /// <summary>
        /// Being participating in a Tax Court proceeding does not entitle you to fill the disability claim.
        /// </summary>
        S10_LINE380_375 = 224,
        /// <summary>
        /// Either Line 164 or Line 214 must have a figure entered if you are claiming Employment Insurance Premiums. 
        /// </summary>
        S10_LINE379 = 225,
        /// <summary>
        /// When you enter an amount in Line 125, Line 129 or Line 207, 
        /// you must enter a figure in Line 164 or Line 214.
        /// </summary>
        S10_LINE379_2 = 226,
        /// <summary>
        /// Sorry! It is not available yet!!
        /// </summary>
        ERROR_NU_5823_5900 = 227,
        T2222_SPAN_LESS6Months = 228,
        T2222_AandBOverlap = 229,
        UCCB_NOT_PROVIDED = 230,
        SPOUSE_UCCB_NOT_PROVIDED = 231,
        UCCB_NOT_ON_LOWER_INC = 232,
        F145_NOT_ON_Higher_INC = 233,
        /// <summary>
        /// Please read carefully the new $10,000 threshold for Land Transfer Tax. (F6131-S)
        /// </summary>
        MB6131_NOSELFEMP = 234,
        /// <summary>
        /// Only 12 months of rent can be entered in F479-Manitoba Home Renovations Tax Credit
        /// </summary>
        MB479_RENT_MONTHS = 235,


        #region Yukon


        /// <summary>
        /// Line 102 cannot be empty when 990016 is selected in *N25!Line 102
        /// </summary>
        YukonFirstNationError = 236,
        YukonFirstNationQuestion = 237,
        #endregion

        /// <summary>
        /// You have no tuition that you cannot fully deduct this year and can be carried forward to subsequent years       
        /// </summary>
        TUITION_CARRYFORWARD = 238,

        // age checks
        AGE_ERROR = 239,
        AGE_WARNING = 240,

        #region ForeignTax

        ForeignTaxNoInc = 241,
        ForeignIncNoTax = 242,
        ForeignTslipTaxNoCountry = 243,
        ForeignTslipTaxNoCountry2 = 244,
        #endregion

        /// <summary>
        /// Copy error. It should not be copied to Spouse.
        /// </summary>
        T5013_PARTNER_ID_TSID = 245,
        /// <summary>
        /// Naics code is valid for other activity or renatal income screen.
        /// </summary>
        RENTAL_NAICS = 246,
        F366_F352 = 247,

        /// <summary>
        /// The accumulated charity contributions is different with Line 5904 figure.
        /// </summary>
        ERROR_5904_5825 = 248,

        /// <summary>
        /// Line 388 is only for CPP orthe corresponding QPP amount.
        /// </summary>
        L385_388 = 249,
        /// <summary>
        /// Line 6992 is only for one quarter.
        /// </summary>
        LQ382 = 250,
        /// <summary>
        /// Line 6803 Must be greated than 0 if Canada Carbon Rebate for OBSP is entered.
        /// </summary>
        L6803_6802 = 251,
        FED_L365 = 252,
        LNK_L365 = 253,
        LNK_L370 = 254,
        LNK_Activity = 255,
        Linked_L6803 = 256,
        LINES_MISSMATCH = 257,
        T4L81Missing = 258,
        T4box81SfdError = 259,
        T4C11L14Extra = 260,
        SelfProvMissing = 261,
        MB479DisabledCredit = 262,
        MB48FitnessCredit2 = 263,
        /// <summary>
        /// Please DO NOT report the SAVING DEDUCTION in T1032 if you are NOT OPTIMIZING between L6806 and L130.
        /// </summary>
        SavingT1032 = 264,
        /// <summary>
        /// Please DO NOT report the SAVING DEDUCTION in Medical if you are NOT OPTIMIZING between L6805 and L214
        /// </summary>
        SavingMedical = 265,
        T1032L6804 = 266,
        T1032L6804LNK = 267,
        SavingS6 = 268,
        BothReturnsClmS6 = 269,
        Line127_253 = 270,
        T3Box24 = 271,
        DeceasedNoGst = 272,
        DeceasedNo453 = 273,
        DeceasedNoDD = 274,
        BankrupNoDD = 275,
        DeceasedNoCredits = 276,
        BankruptNoCredits = 277,
        T1032SpouceSinMissing = 278,
        T1032L6802L6804 = 279,
        T1032NoPensionToSplit = 280,
        T1032L6806L130 = 281,
        SeAccountMethodCash = 282,
        T1163PartProf = 283,
        T1163NotValid = 284,
        OSHPTGError = 285,
        ONBENError = 286,
        ONBENLinkedError = 287,
        ONBENError2 = 288,
        ONBENError3 = 289,
        ONBENError4 = 290,
        ONBENError5 = 291,
        MBBookCreditsNoSelfEmpl = 292,
        SKEduTypeError = 293,
        SKEduRebateError = 294,
        SKEduRebateIncomple = 295,
        SKEduRebateProgConflict = 296,
        SKFitnessDuplicate = 297,
        BankRupt_HBP = 298,
        BankRupt_LPP = 299,
        BankRupt_L488 = 300,
        AltDiscount = 301,
        AltBankrupt = 302,
        AltDead = 303,
        DiscountNumbEmpty = 304,
        DiscountSignDt = 305,
        T1MNotCompleted = 306,
        ImportError = 307,
        F5354_F122_F126 = 308,
        PartNumberError = 309,
        BussNumberError = 310,
        TaxShelterNumberError = 311,
        PartPercError = 312,
        TotPercError = 313,
        TPPercIsMissing = 314,
        PartNameError = 315,
        ClosInvNoOpenInv = 316,
        T2125ChartA = 317,
        AddressMissing = 318,
        T1014_1NeedSelEmpl = 319,
        L6055_L6063 = 320,
        InvaliPerValue = 321,
        OptimizerNotNeeded = 322,
        L5507NoSelfEmployment = 323,
        TaxDeductedAndNoIncome = 324,
        FolderNotValid = 325,
        ForeignPensionDeduc = 326,
        ForeignPensionDeduc2 = 327,
        UseT2125Professional = 328,
        UseT2125Business = 329,

        EligDependSaving = 330,
        ConfirmCopy = 331,
        ConfirmClear = 332,
        DBNotOpen = 333,
        ONCreditDaysError = 334,
        DisabilityClaimWarning125 = 335,
        DisabilityClaimWarning316 = 336,
        DisabilityLine152_316 = 337,
        DisabilityClaimWarning357 = 338,
        Line351IsNilPrompt = 339,
        Line5912IsNilPrompt = 340,
        Line372CPT30 = 341,
        Line372LastYear = 342,
        IncomeNoCPT30 = 343,
        EarlySelfEmplCPT30 = 344,
        SelfEmplNoCPT30 = 345,
        DisabilityClaimWarning318 = 346,
        /// <summary>
        /// <para><see cref="Tax.PosTax.NovaScotiaFirefighterCredit">Nova Scotia Firefighter Volunteer Tax Credit</see>(NSV)/</para>
        /// <para>Volunteer firefighter</para>
        /// <para>Line1066</para>
        /// </summary>
        NSV_FIREFIGHTER = 347,
        RC269_L5118_L5119 = 348,
        RC269_L5122_Zero = 349,
        RC269_L5122_L5123_NotZero = 350,
        RC267_L5124_5122 = 351,
        RC267_L5123_5124 = 352,
        RC268_L5123_5125 = 353,

        ForeignPropYes = 354,
        T1135NotFiled = 355,
        ForeignPropPrevYearSet = 356,
        Line453Student = 357,
        ON479PropError = 358,

        /// <summary>
        /// TheOntario Senior Public Transit Tax credit is only available to persons
        ///       who are 65 years of age, or older,
        ///       who have income below the credit eligibility threshold.
        ///       The maximum amount that can be claimed by a senior is $128.
        /// </summary>
        Line369Error = 359,
        /// <summary>
        /// Nova Scotia Telephone Line Tax Credit
        /// http://www.novascotia.ca/finance/tax/tax_credit_for_landline_telephones.asp
        /// </summary>
        Line318Error = 360,
        /// <summary>
        /// Newfoundland Telephone Line Credit
        /// http://www.cra-arc.gc.ca/gncy/pr/acts/n71-09-eng.html
        /// </summary>
        Line5848Error = 361,
        F5548_5549_Prov = 362,
        CCA_CLASS_DUP = 363,
        MINIMUM_TAX = 364,
        T3Box42 = 365,
        RRSP_LIMIT_MISSING = 366,
        /// <summary>
        /// you indicated that you claim amounts for your home office.\n\nIs this correct?
        /// </summary>
        L488_CHECKED = 367,

        #region Quebec Stuff

        /// <summary>
        /// Code de produit principal plante doit etre un code de céréales, oléagineux et légumineuses pour accord de stabilisation L458500.
        /// main product code should be a product code of Cereals, oilseads and pulses for stabilisation agreement L458500
        /// </summary>
        QC_FARM_MAIN_PRUDUCT = 368,
        /// <summary>
        /// Code de productor principal doit etre un code de la parti I de Quebec dans la T2042!L269 pour accord de stabilisation L458500
        /// main product code should be a product code of Quebec from T2042!L269 for stabilisation agreement L458500
        /// </summary>
        QC_FARM_MAIN_PROV = 369,
        /// <summary>
        /// La province de nom de syndicat needs to be Quebec (L458400 and L467300).
        /// </summary>
        QC_FARM_NAME_PROV = 370,
        QC_T5_RL3_MISSMATCH = 371,
        TP350_1_COPY_ERROR = 372,
        FitnessClaimed = 373,
        ArtsClaimed = 374,
        FitnessArtMaxClaimed = 375,
        ActivitytMaxClaimed = 376,
        FS13_Line101 = 377,
        FS13_Line5363 = 378,
        FS13_Line5355 = 379,
        Line210Prompt = 380,
        MBL6148_SANITY = 381,
        ANNEXEC_ERROR1 = 382,
        ANNEXEC_ERROR2 = 383,
        ANNEXEC_ERROR3 = 384,
        ANNEXEC_ERROR4 = 385,
        ONDependants = 386,
        /// <summary>
        /// SIN_ZERO (387) is distinct from SIN_NOT_VALID (19) and SIN_NOT_VALID2 (662). Each is a
        /// separate code.
        /// </summary>
        SIN_ZERO = 387,
        T4PROV = 388,
        T4RL1PROV = 389,
        T4L55NoQC = 390,
        T4PROVOK = 391,
        T4CPPExempt = 392,
        Box26CPPWarning = 393,
        T4EIExempt = 394,
        ADDR_MISS = 395,
        ADDR_CP_ONLY = 396,
        ADDR_CITY = 397,
        ADDR_STRNUM = 398,
        ADDR_CP = 399,
        NOT_QC_RES = 400,
        PHONE_REQ = 401,
        DOB_SP_REQ = 402,
        NAME_SP_REQ = 403,
        INC_SP_NIL = 404,
        SP_SIN_SUP_SIN = 405,
        SIN_SUP_SIN = 406,
        QC_SEX = 407,
        RL3_ERR1 = 408,
        L94_L31 = 409,
        Line1071 = 410,
        Line1481 = 411,
        L1541 = 412,
        Line2071 = 413,
        L2501 = 414,
        L2761 = 415,
        L2871 = 416,
        L2971 = 417,
        L2971_12 = 418,
        QCLine436 = 419,
        QCLine437 = 420,
        QLine449 = 421,
        Line449Exception = 422,
        L4611 = 423,
        L4621 = 424,
        QCAlimony = 425,
        QCAlimony2 = 426,
        QCT778List = 427,
        QCDepsCNT = 428,
        QCLM_3_M = 429,
        QCLM_L515 = 430,
        ANN_D_NOT = 431,
        T5007_RL5 = 432,
        QC_AN_C_L96_1 = 433,
        QC_AN_C_L96_2 = 434,
        QC_AN_B_L33_1 = 435,
        QC_AN_P_L86_89 = 436,
        QC_SpouseDD = 437,
        QC_RRSP_WRN = 438,
        Qc_ImpairementCert = 439,
        RL10_WRN = 440,
        RL10_L413 = 441,
        ANN_D_WRN = 442,
        ANN_D_WRN2 = 443,
        LINE185_2 = 444,
        LINE185_3 = 445,
        LINE185_4 = 446,
        LINE103_101 = 447,
        LINE103_102_101 = 448,
        NewComerPartialInc = 449,
        PROF_ADDR1 = 450,
        PROF_ADDR2 = 451,
        PROF_ADDR3 = 452,
        PROF_ADDR4 = 453,
        PROF_FISCAL = 454,
        PROF_PROD = 455,
        PROF_HM1 = 456,
        PROF_HM2 = 457,
        Line453LNK = 458,
        Line453LNKDISABLED = 459,
        ANN_Q_RL2 = 460,
        MART_ST_CHG_ERR = 461,
        ANND_46_52 = 462,
        DEP_DOB_NOT = 463,
        C0296T = 464,
        TP_D_Line454 = 465,
        F5013L24 = 466,
        AGENCY_INC_NO_CODE = 467,
        TP_D_L241_WARNING = 468,
        Line319NotNeeded = 469,
        Line324NotNeeded = 470,
        NBLowIncomeCredit = 471,
        ValidateInstr1 = 472,
        ValidateInstr2 = 473,
        EnterPass = 474,
        FileDoesNotExit = 475,

        #endregion

        NWTFirstNationResidencyCode = 476,
        /// <summary>
        /// The missing space before 477 has no effect; the value still follows 476 in sequence.
        /// </summary>
        NWTFirstNationResidencyCode2 =477,
        /// <summary>
        /// No residency code 990021 comes together with British Columbia.
        /// </summary>
        BC_NT_Tlicho_Empty = 478,
        NT_Tlicho1and2_error =479,
        NT_Tlicho2_error1 = 480,
        NT_Tlicho2_error2 = 481,
        BC_Tlicho2_Error1 = 482,
        BC_Tlicho2_Error2 = 483,
        BC_tsaw_Error1 = 484,
        BC_tsaw_Error2 = 485,
        BC_tsaw_Error3 = 486,
        BC_Tlicho_tsaw_YesError = 487,

        TP59_TP64_3 = 488,
        TP59S_TP64_3 = 489,
        TP64_3Date = 490,
        TP64_NotNeeded = 491,
        TP64_GSTError = 492,
        VD358Error = 493,
        S7Transfers = 494,
        LinkSpouceNetIncome = 495,
        LinkSpouceNetIncomeW = 496,
        NETFILE_EXCLUSION = 497,
        NETFILE_SUCEESS = 498,
        NETFILE_FILEPATH = 499,
        NETFILE_TRANSMIT = 500,

        /// <summary>
        /// Test message to display a pane message
        /// </summary>
        MESSAGE_PANE = 501,

        LINKED_ERROR1 = 502,
        LINKED_ERROR2 = 503,
        LINKED_ERROR3 = 504,
        LINKED_INFO = 505,

        T1032_ERROR = 506,
        T1032_ELECTION_ERROR = 507,
        F5349_F5350 = 508,

        InvalidPCForProv = 509,
        T778_S11 = 510,

        L13010_S11 = 511,
        L13010_105 = 512,
        NAICS_SelectError = 513,

        /// <summary>
        /// Please select the Entire copy or only selected part.
        /// </summary>
        FormCopyPartError = 514,
        /// <summary>
        /// The link is newly created. If you want to continue, please proceed the email verification procedure.
        /// </summary>
        FormCopyLinkError = 515,

        /// <summary>
        /// DiscFile engine has not implemented this schedule at the moment.
        /// </summary>
        ScheduleTL66 = 516,

        /// <summary>
        /// Newfoundland and Labrador Business Credits and Jobs Tax Credit (Schedule TL68) has not been implemented in DiscFile engine.
        /// </summary>
        ScheduleTL68 = 517,

        T2017Error1 = 518,
        T2017Error2 = 519,
        T2017Error3 = 520,
        T2017Error4 = 521,
        T2017Error5 = 522,
        T2017Error6 = 523,
        T2017Error7 = 524,
        T2017Error8 = 525,
        T2017Error9 = 526,

        L6098Error1 = 527,
        ScheduleS_err1 = 528,
        ScheduleS_err2 = 529,
        F5363F114 = 530,
        DividEntryError = 531,
        T1032_NotSet = 532,
        T1032_OPTIMIZATION_NOT_NEEDED = 533,
        AnnexeQ_NotSet = 534,
        Not_linked = 535,
        TP_B_LINE60 = 536,
        FS1A_SP_ClaimIt = 537,
        FS1A_T1032Claim = 538,
        FS1A_NoClaimCheck = 539,
        FS1A_NotMarried = 540,
        FS1A_IsBankrupt = 541,
        FS1A_TPIncar = 542,
        FS1A_NoDep = 543,
        FS1A_MinimumTax = 544,
        Box17SetNonQC = 545,
        TP_K_Line14Required = 546,
        Line397_1UnionName = 547,
        RL16DataMismatch = 548,
        RL16DataMismatch2 = 549,
        DOD_LINKED_ERR = 550,
        QC_AQ_DUPLICATE = 551,
        L232ForTaxExcessWarning = 552,
        QC250ForTaxExcessWarning = 553,
        SwappingSINs = 554,
        T4RL1_LineG_1 = 555,
        T4RL1_LineI_1 = 556,
        T2222MedTravel = 557,
        T2222MedTravel2 = 558,
        T1135_AorB_notSet = 559,
        T1135_AorB_notSet3 = 560,
        T1135_B_Not_Filled = 561,
        T1135_A_B_Filled = 562,
        T1135_B_A_Filled = 563,
        T1135_A_TypeProperty = 564,
        T1135_A_CountryCode = 565,
        T1135_InvalidCountryCode = 566,
        T1135_A_Income = 567,
        T1135_A_GorP = 568,
        T1135_B_IncompleteLine = 569,
        T1135_B_EndAmtGTYearAmt = 570,
        T1135_B_EndAmtGTYearAmt2 = 571,
        T1135_CertNameRequire = 572,
        T1135_A_IncomeGT250K = 573,
        L372_AndPrevElec = 574,
        L374_NoPrevElec = 575,
        ScheduleVL80NoClaim = 576,
        ScheduleJLine2Error = 577,
        Box6Error = 578,
        SchedJLine32Error = 579,
        ScheduleJAndLess70 = 580,
        ScheduleJLine2TPZ1029 = 581,
        AnnexeD_L32 = 582,
        AnnexeD_L32_2 = 583,
        AnnexeD_L44 = 584,
        AnnexeD_L44_2 = 585,
        AnnexeD_Line14_2Missing = 586,
        InvalidStreetName = 587,
        InvalidCityName = 588,
        InvalidStreetNumb = 589,
        NS428FireFighter = 590,
        TP_1029_TM = 591,
        T1032NoSQ = 592,
        SQNoT1032 = 593,
        TP_B_PartD = 594,
        Line303_326S11Tr = 595,
        Line104_TPD_Line107 = 596,
        T1029BFError = 597,
        TP391Error = 598,
        TP391_4_Error = 599,
        TP391_11_Error = 600,
        T1029BFL98 = 601,
        T1029BFL96 = 602,
        T1029BFL38_48 = 603,
        H00D12 = 604,
        H0D32A = 605,
        H0D35A = 606,
        H00D44 = 607,
        H00D50 = 608,
        H0D40A = 609,
        H0D40B = 610,
        H0D40C = 611,
        H0D40D = 612,
        H0D40E = 613,
        H0D40F = 614,
        H0D40G = 615,
        H0D40H = 616,
        H0D32B = 617,
        H0D44A = 618,
        H00D13 = 619,
        H00D13A = 620,
        A00D16 = 621,
        FS9L354 = 622,
        F5898F340 = 623,
        F5898F141 = 624,
        F5355Missing = 625,
        BCNoSaleTaxCheck = 626,
        TP_P_L57_58 = 627,
        L97_L101 = 628,
        F232Error = 629,
        AnnexeH_Line2 = 630,
        H00H84 = 631,
        H00H_D12 = 632,
        PrincialRestPrompt = 633,
        TP1029TML27 = 634,
        TP1029TML40 = 635,
        TP1029TML26 = 636,
        TPL_PIN = 637,
        TPJ_ERR1 = 638,
        TPJ_ERR2 = 639,
        T5013L156 = 640,
        T2091Error1 = 641,
        T2091Error2 = 642,
        T2091Error3 = 643,
        L179T2091_1 = 644,
        L179T2091_2 = 645,
        L179T2091_3 = 646,
        L179T2091_4 = 647,
        L5833TotalErrorLinked = 648,
        L5833TotalError = 649,
        L313TotalErrorLinked = 650,
        L313TotalError = 651,
        ON_BN_L6119 = 652,
        T183Error = 653,
        T183ErrorSignature = 654,
        F316ClaimedLastYear = 655,
        Line488Prompt = 656,
        HBPdesignatePayment = 657,
        LLPdesignatePayment = 658,
        Line5354Prompt = 659,
        TP274_IND1Error = 660,
        TP274_TermsError = 661,
        /// <summary>
        /// SIN_NOT_VALID2, INVALID_DATE and InvalidPostalCode repeat the meaning of earlier members
        /// (SIN_NOT_VALID, DateNotValid, SFDInvalidPostalCode) under new values. Code matching on
        /// one will not catch the other.
        /// </summary>
        SIN_NOT_VALID2 = 662,
        INVALID_DATE = 663,
        InvalidPostalCode = 664,
        InvalidProvince = 665,
        EntriesMismatch = 666,
        TP_D_Line390 = 667,
        TP_D_Line390_362_395 = 668,
        MB779S2Error = 669,
        MB779S2Error2 = 670,
        NOAemail = 671,
        NOApaper = 672,
        MBSchoolCreditLess65 = 673,
        MBSchoolCreditLess55 = 674,
        MBF6106Zero = 675,
        MB479ClmF5812 = 676,
        NOAEmpty = 677,
        CCBAustinProof = 678,
        FileSpReturnReminder = 679,
        UseT128useT776 = 680,
        UseT80useT2125 = 681,
        QC_MINIMUM_TAX = 682,
        BusFormNotFilled = 683,
        BusFormNotFilled_T3 = 684,
        BusFormNotFilledT4AP = 685,
        InvalidBN = 686,
        TP_SP_DeceasedPromt = 687,
        TP_DeceasedPromt = 688,
        SP_DeceasedPromt = 689,
        SpouseRetNotFiled = 690,
        T1032L6806_L6807Age65 = 691,
        T1032L6806_L6807SpAge65 = 692,
        T1029SA_er = 693,
        FIRE_FIGHTER_CREDIT = 694,
        Linked_F398_Sanity = 695,
        YT_S14_F63790 = 696,
        YT_S14_63855_NOSELFEMP = 697,
        BC479_F6049X_Error = 698,
        T1135_IndCodeNotSet = 699,
        IdCode2SelfEmpl = 700,
        Email_No551or550 = 701,
        F551or550_NOEmail = 702,
        ONBubTransit = 703,
        ONHomeSafety = 704,
        CPT30DatesAgeError = 705,
        AnnexeALine7Error = 706,
        TP_D476_GT_TPD474 = 707,
        TP_D476_GT_SPD475 = 708,
        TP_D477_GT_TPD475 = 709,
        TSlips_Req_ExchRate = 710,
        SubSect104_13_4Elct_MSG1 = 711,
        SubSect104_13_4Elct_MSG2 = 712,
        SubSect104_13_4Elct_MSG3 = 713,
        SubSect104_13_4Elct_MSG4 = 714,
        SubSect104_13_4Elct_MSG5 = 715,
        QC_BOX_RS_RO_X_VAL = 716,
        QCLine476_Line474 = 717,
        LineS11Line4NotNeeded = 718,
        LineS11L32005NotNeeded = 719,
        DependSINSameAsTP = 720,
        NL_ActivityCreditTooHigh = 721,
        NL_ActivityCreditEmptyPrompt = 722,
        NL_ActivityCreditEmptyWarning = 723,
        Prov__HomeSafetyCreditTooHigh = 724,
        Line23210EfilePromt = 725,
        TP350_1_MaxDays = 726,
        T2043_Not_required = 727,
        T2043_Promt = 728,
        FS2_L361 = 729,
        T2043_NoFarm = 730,
        T2043_NoValidProv = 731,
        T2042PartNoFuelCredit = 732,
        T2043_L67077_Error = 733,
        NSLowTax = 734,
        NSFitness = 735,
        DividendBetterOnSPRet = 736,
        SpDividentBetterOnMyRet = 737,
        AllT4CPPRepayment = 738,
        AllT4CPPRepayment2 = 739,
        AllT4EIRepayment = 740,
        AllT4EIRepayment2 = 741,
        HouseNumberInvalid = 742,
        RL2_SPLIT = 743,
        RRSP_OPTIMIZATION = 744,
        DONATION_OPTIMIZATION = 745,
        /// <summary>
        /// The foreign properity page is only for foreign non-business and non-rental incomes. T776 windsow can only be one if you want to chage the postal code to non-Canadian one.
        /// </summary>
        T776ForeignPC = 746,
        S7HBP_Same_Address = 747,
        S7LLP_For_spouse = 748,
        QC_TVQ_INELLIGIBLE = 749,
        QC_CPP_QPP_NOINCOME = 750,
        MB_AMOUNT1_REQUIRE_AMOUNT2 =751,
        F61260_MessContainement = 752,
        OrganDonorQuestion = 753,

            /// <summary>
            /// The extra indentation does not matter; the member still takes 754, between
            /// OrganDonorQuestion and StayCation_IsDead.
            /// </summary>
            T2039_and_Not_Selfemployed = 754,
        StayCation_IsDead = 755,
        StayCation_NotValid = 756,
        StayCation_NotValid2 = 757,
        ClimateIncentive = 758,
        T4AHasRL1AndRL2Info = 759,
        T1BNoAmountAvailable = 760,
        T1BMoreThanAvailable = 761,
        T1BMoreCY_ThanAvail = 762,
        SCHEDULEJ_NOT_APPLICABLE = 763,
        SCHEDULEJ_NOT_FILLED = 764,
        L550QC_emailError = 765,
        Line20700_Line205QC = 766,

        L67088_67087_Error = 767,
        DeceasedWithDeathBenefit = 768,
        TP_D_EntryErr1 = 769,
        TP_D_EntryErr2 = 770,
        TP_D_Line19IsNil = 771,
        SFD_NegativeAmount = 772,
        TP_B_Line21_1NoFound = 773,
        TP_D_207_101_CK = 774,
        ANND_ANNB_CONFLICT = 775,
        CombinedClaimed = 776,
        PrimaryCombinedClaimed = 777,
        DuplicateExpClaim = 778,
        NetIncomeWithoutGrossIncome = 779,
        GTS_QST_ClmNoQSTNumb = 780,
        GTS_QST_ClmTooLarge = 781,
        /// <summary>
        /// This is the last real message, at 782. The next one added should take 783, and
        /// LAST_DO_NOT_USE then moves to 784 on its own.
        /// </summary>
        TP128NoPerExpPart = 782,

        /// <summary>
        /// + Keep last line in there
        /// </summary>
        LAST_DO_NOT_USE
    }
}
