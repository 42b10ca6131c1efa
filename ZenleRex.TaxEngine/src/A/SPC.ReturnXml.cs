/*
 * Builds a return object tree from the loaded form data and writes it to filePath as XML. Form and
 * profile values are read through JS, IS, BT and the fields of U and CB. The return lines go into
 * an ArrayList, which is handed to RR twice, first with mainLineTable and then with
 * extraLineTable. Each list item is then copied into the return's line array. The root is a
 * NetfileType when RGD.BB holds and an EfileType when RGD.CB equals GGD.B. When RGD.CB equals
 * GGD.C the tree is built but not written, and the entry from D is used instead of a new one.
 * Progress is reported by calling progress.YH between the larger steps.
 */
namespace A {
    public abstract partial class SPC : RPC {
        /// <summary>
        /// The order of the steps matters: returnLines is built up in stages, and the financial
        /// entries must fill consecutive slots of an array whose length comes from PT.
        /// </summary>
        public void OR(string filePath, BHD progress) {
            // efileInfo is loaded from the first row of the MPY table only when RGD.CB is not its
            // default value; in the default case it stays null.
            ZenleRex.TaxEngine.TaxDataRep.DZ efileInfo = null;
            if (RGD.CB != default(GGD)) {
                efileInfo = MPY.B(N.KD).Rows[0] as ZenleRex.TaxEngine.TaxDataRep.DZ;
            }
            WR();
            // The two tables from VT and WT each go through XR here and are used again only when
            // RR merges them into returnLines.
            System.Data.DataTable mainLineTable = VT();
            System.Data.DataTable extraLineTable = WT();
            XR(mainLineTable);
            XR(extraLineTable);

            // This starts as a constant and is replaced by RGD.V whenever RGD.CB is not the
            // default.
            string transmitterNumber = BID.B(1043403);
            if (RGD.CB != default(GGD)) {
                transmitterNumber = RGD.V;
            }
            // The default code applies unless RGD.CB is GGD.B or GGD.C; each of those two selects
            // its own constant.
            string returnTypeCode = BID.B(1043414);
            if (RGD.CB == GGD.B) {
                returnTypeCode = BID.B(1043423);
            } else if (RGD.CB == GGD.C) {
                returnTypeCode = BID.B(1043432);
            }

            ZenleRex.TaxEngine.CRAXML.EfileType efileRoot = null;
            ZenleRex.TaxEngine.CRAXML.NetfileType netfileRoot = null;
            ZenleRex.TaxEngine.CRAXML.T1ReturnType t1Return = LPY.B();
            // With RGD.BB set, t1Return is wrapped by a T1NetfileType under a new NetfileType
            // root, and the whole efile branch below is skipped.
            if (RGD.BB) {
                netfileRoot = KPY.B();
                ZenleRex.TaxEngine.CRAXML.T1NetfileType t1Netfile = JPY.B();
                IPY.B(netfileRoot, t1Netfile);
                HPY.B(t1Netfile, t1Return);
            } else {
                ZenleRex.TaxEngine.CRAXML.T1EfileType t1Efile = null;
                if (RGD.CB == GGD.B) {
                    // For GGD.B a fresh EfileType root gets a one-element T1EfileType array, and
                    // slot 0 receives the new t1Efile.
                    efileRoot = JKY.B();
                    t1Efile = LKY.B();
                    BKY.B(efileRoot, new ZenleRex.TaxEngine.CRAXML.T1EfileType[1]);
                    KKY.B(efileRoot)[0] = t1Efile;
                } else if (RGD.CB == GGD.C) {
                    t1Efile = D;
                }
                // The transmitter number and RGD.GB are stored on the same BPY.B(efileData)
                // object, so both end up in one child of efileData.
                ZenleRex.TaxEngine.CRAXML.EfileDataType efileData = GPY.B();
                FPY.B(t1Efile, efileData);
                DPY.B(efileData, EPY.B());
                CPY.B(BPY.B(efileData), transmitterNumber);
                APY.B(BPY.B(efileData), System.Convert.ToString(RGD.GB));
                // Both flags are true only when PB() is false and J is nonzero. YOY and WOY are
                // additionally set only when J is 1 and the date field has exactly 8 characters;
                // any other J leaves WOY as it was.
                if (!efileInfo.PB() && efileInfo.J != 0) {
                    ZOY.B(efileData, BID.B(1043441));
                    XOY.B(efileData, true);
                    if (efileInfo.J == 1) {
                        string signatureDate = JS(BID.B(161), BID.B(4615));
                        if (signatureDate.Length == 8) {
                            YOY.B(efileData, XU(signatureDate));
                            WOY.B(efileData, true);
                        }
                    }
                } else {
                    XOY.B(efileData, false);
                    WOY.B(efileData, false);
                }

                // The code defaults to constant 1043444 and takes efileInfo.Q only when DC() is
                // false, Q is one character long, and Q is not constant 1043447. A one-character Q
                // that matches none of the three mapped constants leaves VOY uncalled.
                string preAssessmentCode = BID.B(1043444);
                if (!efileInfo.DC() && efileInfo.Q.Length == 1 && !efileInfo.Q.Equals(BID.B(1043447))) {
                    preAssessmentCode = efileInfo.Q;
                }
                if (preAssessmentCode == BID.B(1043441)) {
                    VOY.B(efileData, ZenleRex.TaxEngine.CRAXML.TaxPreparerPreAssessmentReviewContactCode.Item1);
                } else if (preAssessmentCode == BID.B(1043450)) {
                    VOY.B(efileData, ZenleRex.TaxEngine.CRAXML.TaxPreparerPreAssessmentReviewContactCode.Item2);
                } else if (preAssessmentCode == BID.B(1043444)) {
                    VOY.B(efileData, ZenleRex.TaxEngine.CRAXML.TaxPreparerPreAssessmentReviewContactCode.Item3);
                }

                // This follows the same rules as the pre-assessment code above, using efileInfo.R
                // and FC() instead of Q and DC().
                string postAssessmentCode = BID.B(1043444);
                if (!efileInfo.FC() && efileInfo.R.Length == 1 && !efileInfo.R.Equals(BID.B(1043447))) {
                    postAssessmentCode = efileInfo.R;
                }
                if (postAssessmentCode == BID.B(1043441)) {
                    UOY.B(efileData, ZenleRex.TaxEngine.CRAXML.TaxPreparerPostAssessmentReviewContactCode.Item1);
                } else if (postAssessmentCode == BID.B(1043450)) {
                    UOY.B(efileData, ZenleRex.TaxEngine.CRAXML.TaxPreparerPostAssessmentReviewContactCode.Item2);
                } else if (postAssessmentCode == BID.B(1043444)) {
                    UOY.B(efileData, ZenleRex.TaxEngine.CRAXML.TaxPreparerPostAssessmentReviewContactCode.Item3);
                }

                if (LS(IS(BID.B(985), BID.B(19138))) && RGD.E.Q.Length == 8) {
                    TOY.B(efileData, RGD.E.Q);
                }
                SOY.B(efileData, RGD.AB);
                ROY.B(t1Efile, t1Return);
            }

            QOY.B(t1Return, returnTypeCode);
            POY.B(t1Return, XU(F));
            ZenleRex.TaxEngine.CRAXML.TaxpayerDataType taxpayer = OOY.B();
            NOY.B(t1Return, taxpayer);
            LOY.B(taxpayer, MOY.B());
            KOY.B(GOY.B(taxpayer), XU(U.Y));
            JOY.B(GOY.B(taxpayer), TR);
            IOY.B(GOY.B(taxpayer), System.Convert.ToString(U.B));
            // The indicator is written as 1m only when ZT holds, DG() is false, and U.VB equals
            // constant 1043453; otherwise it is written as 0m.
            bool basicIndicator = ZT && !U.DG() && U.VB.Equals(BID.B(1043453));
            HOY.B(GOY.B(taxpayer), basicIndicator ? 1m : 0m);
            FOY.B(GOY.B(taxpayer), ZGD.C);

            DOY.B(taxpayer, EOY.B());
            ZenleRex.TaxEngine.CRAXML.IndividualContactDataType contact = KMY.B(taxpayer);
            COY.B(contact, U.FB.Equals(BID.B(1043482))
                ? ZenleRex.TaxEngine.CRAXML.CorrespondenceLanguageCode.Item1
                : ZenleRex.TaxEngine.CRAXML.CorrespondenceLanguageCode.Item2);
            // With a default RGD.CB the authorization is fixed to Item00. Otherwise efileInfo.P is
            // matched against five constants, and an unmatched or null value leaves BOY uncalled.
            if (RGD.CB == default(GGD)) {
                BOY.B(contact, ZenleRex.TaxEngine.CRAXML.AlternateAddressAuthorizationCode.Item00);
            } else {
                if (efileInfo != null && !efileInfo.BC() && efileInfo.P != null) {
                    string authorization = efileInfo.P;
                    if (authorization == BID.B(1043497)) {
                        BOY.B(contact, ZenleRex.TaxEngine.CRAXML.AlternateAddressAuthorizationCode.Item00);
                    } else if (authorization == BID.B(1043502)) {
                        BOY.B(contact, ZenleRex.TaxEngine.CRAXML.AlternateAddressAuthorizationCode.Item01);
                    } else if (authorization == BID.B(1043507)) {
                        BOY.B(contact, ZenleRex.TaxEngine.CRAXML.AlternateAddressAuthorizationCode.Item02);
                    } else if (authorization == BID.B(1043512)) {
                        BOY.B(contact, ZenleRex.TaxEngine.CRAXML.AlternateAddressAuthorizationCode.Item03);
                    } else if (authorization == BID.B(1043517)) {
                        BOY.B(contact, ZenleRex.TaxEngine.CRAXML.AlternateAddressAuthorizationCode.Item04);
                    }
                }
                // Either of two constants marks the name as changed (Item2). Anything else,
                // including an empty answer, writes Item1.
                string nameChange = JS(BID.B(1881), BID.B(46854));
                if (nameChange.Equals(BID.B(1043522)) || nameChange.Equals(BID.B(1043529))) {
                    AOY.B(contact, ZenleRex.TaxEngine.CRAXML.NameChangeIndicator.Item2);
                } else {
                    AOY.B(contact, ZenleRex.TaxEngine.CRAXML.NameChangeIndicator.Item1);
                }
                ZNY.B(contact, true);
            }

            XNY.B(contact, YNY.B());
            string suite = "";
            string careOf = "";
            string street = "";
            // A non-empty suite gets a prefix unless its upper-cased text already contains one of
            // three markers. The prefix text depends on whether RGD.F equals FGD.B.
            if (!U.TD() && U.Q.Length != 0) {
                suite = GU(U.Q);
                if (!suite.ToUpper().Contains(BID.B(1043534))
                    && !suite.ToUpper().Contains(BID.B(68134))
                    && !suite.ToUpper().Contains(BID.B(1043541))) {
                    if (RGD.F == FGD.B) {
                        suite = string.Concat(BID.B(1043546), suite);
                    } else {
                        suite = string.Concat(BID.B(1043553), suite);
                    }
                }
            }
            if (!U.PD() && U.O.Length != 0) {
                careOf = GU(U.O, 26);
            }
            // The street text is GU(U.R) followed by separator 1043568, and the GU-processed join
            // of K, J and L is appended to it. For example, only R and L present gives
            // GU(R)+sep+GU(L).
            if (!U.VD() && U.R.Length != 0) {
                street = string.Concat(street, GU(U.R), BID.B(1043568));
            }
            string addressDetail = "";
            // K is followed by separator 1043571 and J by 1043568. L is added last with no
            // separator, so any of the three can be missing without leaving a leading gap.
            if (!U.HD() && U.K.Length > 0) {
                addressDetail = string.Concat(addressDetail, U.K, BID.B(1043571));
            }
            if (!U.FD() && U.J.Length > 0) {
                addressDetail = string.Concat(addressDetail, U.J, BID.B(1043568));
            }
            if (!U.JD() && U.L.Length > 0) {
                addressDetail = string.Concat(addressDetail, U.L);
            }
            if (addressDetail.Length != 0) {
                street = string.Concat(street, GU(addressDetail));
            }
            XNY.B(contact, YNY.B());
            ZenleRex.TaxEngine.CRAXML.MailingAddressType mailingAddress = YMY.B(contact);
            // The care-of element is created only for a non-empty careOf; otherwise the mailing
            // address has no such child.
            if (careOf.Length != 0) {
                VNY.B(mailingAddress, WNY.B());
                INY.B(UNY.B(mailingAddress), careOf);
            }
            SNY.B(mailingAddress, TNY.B());
            ZenleRex.TaxEngine.CRAXML.CanadianMailingAddressType canadianAddress = KNY.B(mailingAddress);
            QNY.B(canadianAddress, RNY.B());
            WLY.B(PNY.B(canadianAddress), GU(U.S, 50));
            ONY.B(canadianAddress, U.U);
            MNY.B(canadianAddress, NNY.B());
            LNY.B(canadianAddress, UU(U.T));
            // With a suite the address line becomes suite, separator 1043568, street. Without one
            // it is just the street, which may be empty.
            if (suite.Length != 0) {
                INY.B(JNY.B(canadianAddress), string.Concat(suite, BID.B(1043568), street));
            } else {
                INY.B(JNY.B(canadianAddress), street);
            }

            GNY.B(contact, HNY.B());
            ZenleRex.TaxEngine.CRAXML.CompleteIndividualNameType fullName = ANY.B(contact);
            ENY.B(fullName, FNY.B());
            CNY.B(fullName, DNY.B());
            // The name parts from U.D and U.C are filled only for a non-default RGD.CB.
            if (RGD.CB != default(GGD)) {
                WLY.B(BNY.B(fullName), U.D);
                WLY.B(ZMY.B(fullName), U.C);
            }
            // XMY is called only when U.NC equals one of two constants; any other value leaves it
            // unset.
            if (!U.NH()) {
                if (U.NC.Equals(BID.B(1043522))) {
                    XMY.B(mailingAddress, BID.B(1043441));
                } else if (U.NC.Equals(BID.B(1043574))) {
                    XMY.B(mailingAddress, BID.B(1043450));
                }
            }

            VMY.B(taxpayer, WMY.B());
            ZenleRex.TaxEngine.CRAXML.IndividualResidenceDataType residence = EMY.B(taxpayer);
            // Constant 1043447 works as the no-answer marker in every later check. The residence
            // question is read only when XO equals one of three constants.
            string answer = BID.B(1043447);
            if (XO.Equals(BID.B(1043579)) || XO.Equals(BID.B(1043584)) || XO.Equals(BID.B(1043589))) {
                string reserveAnswer = JS(BID.B(1881), BID.B(47914));
                if (reserveAnswer.Equals(BID.B(1043522))) {
                    answer = BID.B(1043441);
                } else if (reserveAnswer.Equals(BID.B(1043574))) {
                    answer = BID.B(1043450);
                }
            }
            if (!answer.Equals(BID.B(1043447))) {
                UMY.B(residence, answer.Equals(BID.B(1043441))
                    ? ZenleRex.TaxEngine.CRAXML.AboriginalLandResidenceIndicator.Item1
                    : ZenleRex.TaxEngine.CRAXML.AboriginalLandResidenceIndicator.Item2);
                TMY.B(residence, true);
                // The follow-up question is asked only for XO equal to constant 1043589 and a
                // first answer of 1043441. answer is reset first, so an unmatched reply writes
                // nothing.
                if (XO.Equals(BID.B(1043589)) && answer.Equals(BID.B(1043441))) {
                    string firstNationAnswer = JS(BID.B(1881), BID.B(47927));
                    answer = BID.B(1043447);
                    if (firstNationAnswer.Equals(BID.B(1043522))) {
                        answer = BID.B(1043441);
                    } else if (firstNationAnswer.Equals(BID.B(1043574))) {
                        answer = BID.B(1043450);
                    }
                    if (!answer.Equals(BID.B(1043447))) {
                        SMY.B(residence, answer.Equals(BID.B(1043441))
                            ? ZenleRex.TaxEngine.CRAXML.FirstNationIdentificationIndicator.Item1
                            : ZenleRex.TaxEngine.CRAXML.FirstNationIdentificationIndicator.Item2);
                        RMY.B(residence, true);
                    }
                }
            }

            // The first province code is written, with its PMY flag, only when it trims to exactly
            // two characters. The second code is passed to OMY whatever its length.
            string provinceCode = ZS(JS(U, BID.B(47103))).Trim();
            if (provinceCode.Length == 2) {
                QMY.B(residence, UU(provinceCode));
                PMY.B(residence, true);
            }
            provinceCode = ZS(JS(U, BID.B(47086))).Trim();
            OMY.B(residence, UU(provinceCode));

            // The second phone field is tried when the first is not 10 characters long. If neither
            // is, no telephone element is created.
            string phoneNumber = JS(U, BID.B(47154));
            if (phoneNumber.Length != 10) {
                phoneNumber = JS(U, BID.B(47173));
            }
            if (phoneNumber.Length == 10) {
                MMY.B(contact, NMY.B());
                ZenleRex.TaxEngine.CRAXML.NorthAmericanTelephoneNumberType telephone = JMY.B(contact);
                // The 10 characters are split into the first three and the remaining seven; for
                // example "1234567890" gives "123" and "4567890".
                LMY.B(telephone, phoneNumber.Substring(0, 3));
                IMY.B(telephone, phoneNumber.Substring(3));
            }

            if (XO.Equals(BID.B(1043589))) {
                string settlementCode = JS(U, BID.B(47887));
                // GMY is set to true before the lookup and reset to false when the five-character
                // code is not in the list. An unknown code therefore ends with the flag cleared
                // and no HMY value.
                if (settlementCode.Length == 5) {
                    GMY.B(residence, true);
                    string[] settlementCodes = {
                        BID.B(1043594), BID.B(1043605), BID.B(1043616), BID.B(1043627),
                        BID.B(1043638), BID.B(1043649), BID.B(1043660), BID.B(1043671),
                        BID.B(1043682), BID.B(1043693), BID.B(1043704)
                    };
                    // This array must stay in the same order as settlementCodes, since entry i
                    // here is chosen by the index of the code found at position i there. Both
                    // arrays hold 11 entries.
                    ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber[] settlementNumbers = {
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11001,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11002,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11003,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11004,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11006,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11007,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11009,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11010,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11011,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11012,
                        ZenleRex.TaxEngine.CRAXML.YukonFirstNationsSettlementNumber.Item11013
                    };
                    int settlementIndex = System.Array.IndexOf(settlementCodes, settlementCode);
                    if (settlementIndex >= 0) {
                        HMY.B(residence, settlementNumbers[settlementIndex]);
                    } else {
                        GMY.B(residence, false);
                    }
                }
            }

            if (!U.PH() && U.OC.Length == 8) {
                FMY.B(residence, XU(U.OC));
                DMY.B(residence, true);
            }

            // includeSpouse comes from ZR(5522) only when the CB field 10359 equals constant
            // 1043522; otherwise it stays false.
            bool includeSpouse = false;
            if (JS(CB, BID.B(10359)).Equals(BID.B(1043522))) {
                includeSpouse = ZR(5522);
            }
            // Spouse data is written when U.GB is 1043441 or 1043450, when U.GB is 1043444 and CB
            // field 10374 equals 1043522, or when includeSpouse is true.
            bool hasSpouseData = U.GB.Equals(BID.B(1043441))
                || U.GB.Equals(BID.B(1043450))
                || (U.GB.Equals(BID.B(1043444)) && JS(CB, BID.B(10374)).Equals(BID.B(1043522)))
                || includeSpouse;
            if (hasSpouseData) {
                BMY.B(taxpayer, CMY.B());
                string spouseSin = System.Convert.ToString(U.KB);
                // Any string form of U.KB that is not exactly 9 characters long is replaced by
                // constant 1043715.
                if (spouseSin.Length != 9) {
                    spouseSin = BID.B(1043715);
                }
                ZenleRex.TaxEngine.CRAXML.IndividualSpouseDataType spouse = TLY.B(taxpayer);
                AMY.B(spouse, spouseSin);
                string spouseName = FU(JS(U, BID.B(47410)));
                // A non-empty name is forced to exactly four characters, either truncated or
                // padded with spaces on the right. For example "Abcdefg" becomes "Abcd" and "Ab"
                // becomes "Ab  ".
                if (spouseName.Length > 0) {
                    if (spouseName.Length > 4) {
                        spouseName = spouseName.Substring(0, 4);
                    } else {
                        spouseName = spouseName.PadRight(4, ' ');
                    }
                    YLY.B(spouse, ZLY.B());
                    WLY.B(XLY.B(spouse), spouseName);
                }
                // Each of the three integer values is written only when it is nonzero, as its
                // decimal string.
                if ((int)U.PB != 0) {
                    VLY.B(spouse, System.Convert.ToString((int)U.PB));
                }
                if ((int)U.QB != 0) {
                    ULY.B(spouse, System.Convert.ToString((int)U.QB));
                }
                if ((int)U.RB != 0) {
                    SLY.B(spouse, System.Convert.ToString((int)U.RB));
                }
            }

            QLY.B(t1Return, RLY.B());
            ZenleRex.TaxEngine.CRAXML.RelatedProgramDataType relatedProgram = MLY.B(t1Return);
            string citizenship = JS(U, BID.B(47714));
            if (citizenship.Equals(BID.B(1043734))) {
                PLY.B(relatedProgram, ZenleRex.TaxEngine.CRAXML.CanadianCitizenshipIndicator.Item1);
            } else if (citizenship.Equals(BID.B(1043747))) {
                PLY.B(relatedProgram, ZenleRex.TaxEngine.CRAXML.CanadianCitizenshipIndicator.Item2);
            }
            // The NLY flag is set to true first and cleared when neither elections answer matches.
            // The flag is therefore true exactly when OLY was called.
            NLY.B(relatedProgram, true);
            string electionsAnswer = JS(U, BID.B(47729));
            if (electionsAnswer.Equals(BID.B(1043758))) {
                OLY.B(relatedProgram, ZenleRex.TaxEngine.CRAXML.ElectionsCanadaAuthorizationIndicator.Item02);
            } else if (electionsAnswer.Equals(BID.B(1043773))) {
                OLY.B(relatedProgram, ZenleRex.TaxEngine.CRAXML.ElectionsCanadaAuthorizationIndicator.Item01);
            } else {
                NLY.B(relatedProgram, false);
            }
            if (U.ZB.Equals(BID.B(1043790))) {
                LLY.B(relatedProgram, ZenleRex.TaxEngine.CRAXML.GSTHSTCreditApplicationIndicator.Item1);
            } else {
                LLY.B(relatedProgram, ZenleRex.TaxEngine.CRAXML.GSTHSTCreditApplicationIndicator.Item2);
            }

            if (RGD.CB != default(GGD)) {
                // N.BC is checked first, so when both N.BC and N.ZB hold, only the bankruptcy data
                // is written.
                if (N.BC) {
                    JLY.B(t1Return, KLY.B());
                    ZenleRex.TaxEngine.CRAXML.BankruptcyDataType bankruptcy = GLY.B(t1Return);
                    ILY.B(bankruptcy, 1m);
                    HLY.B(bankruptcy, System.Convert.ToString((int)U.EB));
                    if (XO.Equals(BID.B(1043803))) {
                        FLY.B(bankruptcy, System.Convert.ToString((int)U.EB));
                    }
                } else if (N.ZB) {
                    DLY.B(t1Return, ELY.B());
                    ZenleRex.TaxEngine.CRAXML.DeceasedDataType deceased = ALY.B(t1Return);
                    CLY.B(deceased, 1m);
                    BLY.B(deceased, true);
                    string deathDate = BID.B(1043808);
                    // The death date falls back to constant 1043808 unless RE() is false and U.CB
                    // has exactly 8 characters.
                    if (!U.RE() && U.CB.Length == 8) {
                        deathDate = U.CB;
                    }
                    ZKY.B(deceased, XU(deathDate));
                }
            }

            System.Collections.ArrayList returnLines = new System.Collections.ArrayList();
            if (XO.Equals(BID.B(1043803))) {
                // N.RD is forced to true only while the field is rewritten through N.AE. The
                // finally block restores the earlier value even if JS or AE throws.
                bool previousState = N.RD;
                try {
                    N.RD = true;
                    string fieldValue = JS(BID.B(492), BID.B(9710));
                    if (fieldValue.Length != 0 && fieldValue.Contains(BID.B(1043825))) {
                        N.AE(BID.B(492), BID.B(9710), fieldValue.Replace(BID.B(1043825), ""));
                    }
                } finally {
                    N.RD = previousState;
                }
            }
            if (V.C.Equals(BID.B(1043828))) {
                returnLines.Add(TU(BID.B(1043857), 1d));
            } else {
                returnLines.Add(TU(BID.B(1043857), 2d));
            }
            // The checks run in order and the first match wins. RGD.BB gives 2, the LS test gives
            // 3, KT gives 2, and otherwise the value is 1.
            if (RGD.BB) {
                returnLines.Add(TU(BID.B(1043864), 2d));
            } else if (LS(IS(BID.B(985), BID.B(19138)))) {
                returnLines.Add(TU(BID.B(1043864), 3d));
            } else if (KT(CB, BID.B(11133))) {
                returnLines.Add(TU(BID.B(1043864), 2d));
            } else {
                returnLines.Add(TU(BID.B(1043864), 1d));
            }
            if (JS(CB, BID.B(10874)).Equals(BID.B(1043522))) {
                returnLines.Add(TU(BID.B(1043871), 1d));
            }
            answer = JS(CB, BID.B(10159));
            if (answer.Equals(BID.B(1043522))) {
                returnLines.Add(TU(BID.B(1043878), 7d));
            }
            answer = JS(CB, BID.B(10148));
            if (answer.Equals(BID.B(1043522))) {
                returnLines.Add(TU(BID.B(1043887), 7d));
            }
            if (ST) {
                returnLines.Add(TU(BID.B(1043896), 7d));
            }
            progress.YH();
            // This block recomputes includeSpouse and overrides the earlier value. It starts true,
            // ZR(5522) may clear it when CB field 10359 matches, and it is forced back to true
            // when U.GB equals 1043441 or 1043450.
            if (JT) {
                answer = JS(U, BID.B(47691));
                if (answer.Equals(BID.B(1043522)) && NS((int)U.PB)) {
                    includeSpouse = true;
                    if (JS(CB, BID.B(10359)).Equals(BID.B(1043522))) {
                        includeSpouse = ZR(5522);
                    }
                    if (U.GB.Equals(BID.B(1043441)) || U.GB.Equals(BID.B(1043450))) {
                        includeSpouse = true;
                    }
                    if (includeSpouse) {
                        returnLines.Add(TU(BID.B(1043905), 7d));
                    }
                }
            }
            // The lines added above are already in returnLines when RR receives it together with
            // mainLineTable. Moving these additions below this call changes what RR sees.
            RR(returnLines, mainLineTable);

            double amount = BT(BID.B(1528), BID.B(36778));
            // The first branch adds a fixed 1. Only when it fails and XO equals 1043921 are the
            // two CB-based alternatives tried; the first of those writes CB.SB truncated, for
            // example 3.9 becomes 3.
            if (LS(amount) && NS(CB.SB)) {
                returnLines.Add(TU(BID.B(1043914), 1d));
            } else if (XO.Equals(BID.B(1043921))) {
                if (NS(CB.RB) && LS(CB.SB)) {
                    returnLines.Add(TU(BID.B(1043914), System.Math.Truncate(CB.SB)));
                } else if (LS(IS(BID.B(197), BID.B(5101))) && NS(CB.SB)) {
                    returnLines.Add(TU(BID.B(1043914), 1d));
                }
            }

            ZenleRex.TaxEngine.TaxDataRep.UBB t1170Row = YKY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.UBB;
            // Each of the two conditions adds a pair of lines with value 1, based on the row at
            // index O of the YKY table.
            if (LS(t1170Row.E) && NS(IS(BID.B(1742), BID.B(3235)))) {
                returnLines.Add(TU(BID.B(1043926), 1d));
                returnLines.Add(TU(BID.B(1043933), 1d));
            }
            if (LS(t1170Row.G) && NS(IS(BID.B(2060), BID.B(51478)))) {
                returnLines.Add(TU(BID.B(1043940), 1d));
                returnLines.Add(TU(BID.B(1043947), 1d));
            }
            progress.YH();
            RR(returnLines, extraLineTable);
            progress.YH();

            // Each total adds two BT values and one IS value for the same field. Only the
            // whole-number part is written, for example 100.7 + 0 + 0.5 = 101.2 gives 101.
            double firstTotal = BT(BID.B(1474), BID.B(19321)) + BT(BID.B(1414), BID.B(19321)) + IS(BID.B(1165), BID.B(19321));
            double secondTotal = BT(BID.B(1474), BID.B(19356)) + BT(BID.B(1414), BID.B(19356)) + IS(BID.B(1165), BID.B(19356));
            if (this.MS(firstTotal)) {
                returnLines.Add(TU(BID.B(1043954), System.Math.Truncate(firstTotal)));
            }
            if (this.MS(secondTotal)) {
                returnLines.Add(TU(BID.B(1043963), System.Math.Truncate(secondTotal)));
            }

            if (RGD.CB != default(GGD)) {
                if (LS(IS(BID.B(985), BID.B(19138)))) {
                    // Both values are multiplied by 100 before being stored, so 0.25 is written as
                    // 25.
                    returnLines.Add(TU(BID.B(1043972), S.HB * 100d));
                    returnLines.Add(TU(BID.B(1043981), IS(BID.B(985), BID.B(19138)) * 100d));
                    // The condition uses OR, so one part of the right length is enough. All three
                    // parts are then joined, and the full result has 4+2+2 = 8 characters only
                    // when every part is complete.
                    if (JS(BID.B(985), BID.B(19165)).Length == 4
                        || JS(BID.B(985), BID.B(19178)).Length == 2
                        || JS(BID.B(985), BID.B(19191)).Length == 2) {
                        string combined = string.Concat(
                            JS(BID.B(985), BID.B(19165)),
                            JS(BID.B(985), BID.B(19178)),
                            JS(BID.B(985), BID.B(19191)));
                        returnLines.Add(TU(BID.B(1043990), combined));
                    }
                }
                // In this block each text field is added only when non-empty, and each KT-tested
                // field is added as the value 1 when KT holds.
                if (UT()) {
                    string lineValue = JS(BID.B(1331), BID.B(29815));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1043999), lineValue));
                    }
                    lineValue = JS(BID.B(1331), BID.B(29830));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044006), lineValue));
                    }
                    lineValue = JS(BID.B(1331), BID.B(29845));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044013), lineValue));
                    }
                    if (KT(BID.B(1331), BID.B(29860))) {
                        returnLines.Add(TU(BID.B(1044020), 1d));
                    }
                    lineValue = JS(BID.B(1331), BID.B(29929));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044027), lineValue));
                    }
                    lineValue = JS(BID.B(1331), BID.B(29946));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044034), lineValue));
                    }
                    lineValue = JS(BID.B(1331), BID.B(29963));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044041), lineValue));
                    }
                    if (KT(BID.B(1331), BID.B(29980))) {
                        returnLines.Add(TU(BID.B(1044048), 1d));
                    }
                    if (KT(BID.B(1331), BID.B(29995))) {
                        returnLines.Add(TU(BID.B(1044055), 1d));
                    }
                    lineValue = JS(BID.B(1331), BID.B(30029));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044062), lineValue));
                    }
                    lineValue = JS(BID.B(1331), BID.B(30044));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044069), lineValue));
                    }
                    lineValue = JS(BID.B(1331), BID.B(30059));
                    if (lineValue.Length != 0) {
                        returnLines.Add(TU(BID.B(1044076), lineValue));
                    }
                }
            }

            // The financial array has exactly PT slots. SR, the loop over up to three GF forms,
            // and the meal entry each write the next slot at financialIndex. SR advances the index
            // through its ref argument and the loop increments it itself.
            int financialCount = PT;
            if (financialCount != 0 && !N.BC) {
                XKY.B(t1Return, string.Concat(BID.B(1043447), System.Convert.ToString(financialCount)));
                WKY.B(t1Return, new ZenleRex.TaxEngine.CRAXML.SelectedFinancialDataType[financialCount]);
                int financialIndex = 0;
                SR(QKY.B(t1Return), progress, false, ref financialIndex);
                for (int formIndex = 0; formIndex < 3; formIndex++) {
                    SPC otherForm = N.GF(BID.B(1667), formIndex);
                    if (otherForm != null && otherForm.PO) {
                        QKY.B(t1Return)[financialIndex] = SKY.B();
                        otherForm.CP(QKY.B(t1Return)[financialIndex], formIndex);
                        financialIndex++;
                        progress.YH();
                    }
                }
                ZenleRex.TaxEngine.TaxDataRep.NDB tl2Row = VKY.B(N.KD).Rows[O] as ZenleRex.TaxEngine.TaxDataRep.NDB;
                // The meal items are counted first so the line array can be sized exactly. The
                // second pass fills them in the order YC, FD, ZC. For example, with YC and FD set
                // and ZC not, the count is 2 and slots 0 and 1 get YC and FD.
                int mealCount = 0;
                if (LS(tl2Row.YC)) {
                    mealCount++;
                }
                if (LS(tl2Row.ZC)) {
                    mealCount++;
                }
                if (LS(tl2Row.FD)) {
                    mealCount++;
                }
                if (mealCount != 0) {
                    ZenleRex.TaxEngine.CRAXML.MealLodgingExpenseDataType mealData = UKY.B();
                    TKY.B(mealData, new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[mealCount]);
                    QKY.B(t1Return)[financialIndex] = SKY.B();
                    RKY.B(QKY.B(t1Return)[financialIndex], mealData);
                    PKY.B(QKY.B(t1Return)[financialIndex], ZenleRex.TaxEngine.CRAXML.ItemChoiceType.MealLodgingExpenseData);
                    mealCount = 0;
                    if (LS(tl2Row.YC)) {
                        // The amount is rounded to two decimals and then truncated to a whole
                        // number. For example 12.996 rounds to 13.00 and gives 13, while 12.994
                        // rounds to 12.99 and gives 12.
                        OKY.B(mealData)[mealCount] = TU(BID.B(1044083), System.Math.Truncate(System.Math.Round(tl2Row.YC, 2)));
                        mealCount++;
                    }
                    if (LS(tl2Row.FD)) {
                        OKY.B(mealData)[mealCount] = TU(BID.B(1044092), System.Math.Truncate(System.Math.Round(tl2Row.FD, 2)));
                        mealCount++;
                    }
                    if (LS(tl2Row.ZC)) {
                        OKY.B(mealData)[mealCount] = TU(BID.B(1044101), System.Math.Truncate(System.Math.Round(tl2Row.ZC, 2)));
                    }
                }
            }

            // Each ArrayList item is copied into a typed array of the same length in list order.
            // The as cast would leave a slot null for any item that is not a
            // GenericReturnLineType.
            NKY.B(t1Return, new ZenleRex.TaxEngine.CRAXML.GenericReturnLineType[returnLines.Count]);
            int lineIndex = 0;
            foreach (object line in returnLines) {
                MKY.B(t1Return)[lineIndex++] = line as ZenleRex.TaxEngine.CRAXML.GenericReturnLineType;
            }

            // Nothing is written for GGD.C. Otherwise the root is the efile root for GGD.B and the
            // netfile root for every other value.
            if (RGD.CB != GGD.C) {
                // FileMode.Create replaces any existing file at filePath. The same encoding from
                // constant 1043337 is used both for the writer and for the DV serialization.
                System.IO.FileStream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.GetEncoding(BID.B(1043337)));
                object root;
                if (RGD.CB != GGD.B) {
                    root = netfileRoot;
                } else {
                    root = efileRoot;
                }
                string xml = DV(root, System.Text.Encoding.GetEncoding(BID.B(1043337)));
                writer.Write(xml);
                writer.Flush();
                writer.Close();
                // The file is already written and closed before BV and QR run on the XML text. Any
                // exception from them is rethrown with the message prefixed by constant 1043358,
                // so the original exception type is not kept.
                try {
                    System.Xml.XmlDocument document = BV(xml);
                    QR(document);
                } catch (System.Exception ex) {
                    throw new System.Exception(string.Concat(BID.B(1043358), ex.Message));
                }
            }
        }
    }
}
