/*
 * Builds the XML return document for transmission. CSZ fills a typed TP1D object graph:
 * transmission header, declaration info, the individual's identity, optional schedules and
 * dependant lists. The financial-information part is serialized into a working XmlDocument. YHZ
 * writes each included schedule into it using the mapping tables from EHZ and the shared DataTable
 * from RLZ, and the document is then deserialized back into the object; the spouse section makes
 * the same round trip. The finished object is serialized, text-patched, reloaded, passed to BHZ,
 * validated by PSZ and returned. When preserveForms is false, P.OF is called for each schedule
 * left out, and P.PF runs in the finally block even on failure.
 */
using System;
using System.Data;
using System.Xml;

namespace A
{
    public partial class ENZ : RGM
    {
        /// <summary>
        /// source is used only near the end, where ANZ receives it. amended adds the amendment
        /// indicator and reads its description from the first QC_NETFILE row. preserveForms
        /// suppresses most P.OF calls and the final P.PF call.
        /// </summary>
        private XmlDocument CSZ(LLM source, bool preserveForms, bool amended)
        {
            try
            {
                // The mapping tables held here are handed to every YHZ call below, one table per
                // schedule or form.
                ZenleRex.TaxEngine.QCNetfileDS netfile = EHZ;
                // The number is formatted without leading zeros, so an 8-digit value is padded
                // back to the required 9 characters. For example, 12345678 becomes "012345678". A
                // value of any other length is sent as formatted.
                string socialInsuranceNumber = AZ.Z.ToString();

                if (socialInsuranceNumber.Length == 8) { socialInsuranceNumber = "0" + socialInsuranceNumber; }

                // The date is formatted as year-month-day with hyphens; the time on the next line
                // is six digits of hours, minutes and seconds on the 24-hour clock.
                string transmissionDate = DateTime.Now.ToString("yyyy-MM-dd");
                string transmissionTime = DateTime.Now.ToString("HHmmss");
                string transmissionNumber = RHZ;

                // Only one declaration goes into each transmission, so the sequence number is
                // fixed at 1.
                ushort sequenceNumber = 1;

                ZenleRex.TaxEngine.MRQXML.TP1D document = new ZenleRex.TaxEngine.MRQXML.TP1D();
                ZenleRex.TaxEngine.MRQXML.TP1DDeclaration declaration = new ZenleRex.TaxEngine.MRQXML.TP1DDeclaration();
                ZenleRex.TaxEngine.MRQXML.TP1DTransmission transmission = new ZenleRex.TaxEngine.MRQXML.TP1DTransmission();

                transmission.DateTransm = transmissionDate;
                transmission.NoTransm = transmissionNumber;
                transmission.HeureTransm = transmissionTime;

                // PadLeft gives the four-character form, so 1 becomes "0001".
                declaration.noSeqDecl = sequenceNumber.ToString().PadLeft(4, '0');
                document.Declaration = declaration;
                document.Transmission = transmission;

                declaration.InfoDeclaration = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationInfoDeclaration();
                declaration.InfoDeclaration.NoControleDecl = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationInfoDeclarationNoControleDecl();
                // When PQM.HZ is zero, the preparer number is a run of thirteen zeros instead of
                // PQM.PZ. The same zero test gates TP552 and TP556 further down.
                if (PQM.HZ != 0) { declaration.InfoDeclaration.NoControleDecl.NoPrep = PQM.PZ; } else { declaration.InfoDeclaration.NoControleDecl.NoPrep = "0000000000000"; }
                declaration.InfoDeclaration.NoSerieLogcl = IEZ;

                ZenleRex.TaxEngine.TaxQCDataRep.GAZ netfileRow;
                if (amended)
                {
                    // Amended returns require at least one row in QC_NETFILE. Rows[0] on an empty
                    // table throws, and that exception leaves through the finally block.
                    netfileRow = HL.QC_NETFILE.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.GAZ;
                    declaration.InfoDeclaration.IndAmend = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
                    declaration.InfoDeclaration.IndAmendSpecified = true;
                    // DescAmend is left unset when MZ is empty, so the element is omitted rather
                    // than sent blank.
                    if (netfileRow.MZ.Length > 0) { declaration.InfoDeclaration.DescAmend = netfileRow.MZ; }
                }

                // These identifiers are defaults. The switch below replaces the product id and
                // certification code for three PQM.EZ values, and any other value keeps these.
                declaration.InfoDeclaration.IdPartenaire = "159 623 553";
                declaration.InfoDeclaration.IdProduit = "733 457 876";
                declaration.InfoDeclaration.CodeCertification = "61374D";

                switch (PQM.EZ)
                {
                    case SQM.Z:
                        declaration.InfoDeclaration.IdProduit = "733 457 850";
                        declaration.InfoDeclaration.CodeCertification = "93CDA0F8A3";
                        break;
                    case SQM.M:
                        declaration.InfoDeclaration.IdProduit = "658 765 003";
                        declaration.InfoDeclaration.CodeCertification = "DFD607CD10";
                        break;
                    case SQM.A:
                        declaration.InfoDeclaration.IdProduit = "120 647 428";
                        declaration.InfoDeclaration.CodeCertification = "B848BB8BD6";
                        break;
                }

                // This check runs after the switch, so for this P.EZ value its certification code
                // wins over whatever the switch chose.
                if (P.EZ == 246452007)
                {
                    declaration.InfoDeclaration.CodeCertification = "067A6BBA9FCB3E09EE9BA5897484A3F33A53C046";
                }

                declaration.InfoDeclaration.NoVersionLogcl = ME.MGZ;

                declaration.Formulaire_TP1D = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1D();
                declaration.Formulaire_TP1D.TP1D_Particulier = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Particulier();

                // TP552 and TP556 are filled only when no preparer number is present, the same
                // condition as the thirteen-zero preparer number above.
                if (PQM.HZ == 0)
                {
                    // TP552 is set only for lengths 7 through 69 inclusive; shorter or longer
                    // values leave it unset.
                    if (!VN.YUZ()) { if (VN.IL.Length > 6) { if (VN.IL.Length < 70) { declaration.Formulaire_TP1D.TP1D_Particulier.TP552 = VN.IL; } } }
                    // The XmlSerializer emits a value-type member only when its matching Specified
                    // flag is true. Each indicator set in this method therefore also sets that
                    // flag, or the element would be dropped.
                    if (!VN.SUZ()) { if (VN.OL.Equals("1")) { declaration.Formulaire_TP1D.TP1D_Particulier.TP556 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; declaration.Formulaire_TP1D.TP1D_Particulier.TP556Specified = true; } }
                }

                if (!VN.VFZ()) { if (VN.SL.Equals("1")) { declaration.Formulaire_TP1D.TP1D_Particulier.TP5000 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; declaration.Formulaire_TP1D.TP1D_Particulier.TP5000Specified = true; } }

                declaration.Formulaire_TP1D.TP1D_Particulier.TP1 = LNZ(AZ.A, 2, 30);
                declaration.Formulaire_TP1D.TP1D_Particulier.TP2 = LNZ(AZ.K, 2, 30);

                // When the SGZ value is "1", TP3 is flagged, TP5 is chosen by comparing AZ.WZ, and
                // TP10 is forced to "0". Otherwise TP10 is derived from a different SGZ lookup.
                if (SGZ(VN, YNM.K(25601)).Equals("1"))
                {
                    declaration.Formulaire_TP1D.TP1D_Particulier.TP3 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
                    declaration.Formulaire_TP1D.TP1D_Particulier.TP3Specified = true;
                    // TP5 is "1" when AZ.WZ equals the looked-up value and "2" for anything else,
                    // including an empty value.
                    declaration.Formulaire_TP1D.TP1D_Particulier.TP5 = AZ.WZ.Equals(YNM.K(760)) ? "1" : "2";
                    declaration.Formulaire_TP1D.TP1D_Particulier.TP10 = "0";
                }
                else
                {
                    // Only the leading character is tested, so "1" or "12" yields "1", and "", "0"
                    // or "21" yields "0".
                    declaration.Formulaire_TP1D.TP1D_Particulier.TP10 = SGZ(YNM.K(18997), YNM.K(25608)).StartsWith("1") ? "1" : "0";
                }

                declaration.Formulaire_TP1D.TP1D_Particulier.TP4 = VN.Q;

                // Dates are passed to UJZ only when exactly 8 characters long; any other length
                // omits TP6. The later date fields follow the same rule.
                if (AZ.FZ.Length == 8) { declaration.Formulaire_TP1D.TP1D_Particulier.TP6 = UJZ(AZ.FZ); }
                if (!AZ.ZM()) { if (AZ.W.Length > 0) { declaration.Formulaire_TP1D.TP1D_Particulier.TP701 = AZ.W; } }
                if (!AZ.RA()) { if (AZ.B.Length > 0) { declaration.Formulaire_TP1D.TP1D_Particulier.TP702 = AZ.B; } }

                // Up to three address parts are joined, with a single space after the first one
                // only. For example, QNZ results "12" and "Main" give "12 Main". The result is cut
                // to 50 characters and trimmed, and TP703 is written only when more than one
                // character remains.
                string street = "";
                if (!AZ.AM()) { if (AZ.D.Length > 0) { street = QNZ(AZ.D); } }
                if (street.Length > 0) { street = street + " "; }
                if (!AZ.WM()) { if (AZ.S.Length > 0) { street = street + QNZ(AZ.S); } }
                if (!AZ.TM()) { if (AZ.E.Length > 0) { street = street + QNZ(AZ.E); } }
                // A blank result becomes one space so that Substring and Trim always have a
                // string. Trim then reduces it to empty, and the length test skips TP703.
                if (street.Length == 0) { street = " "; }
                if (street.Length > 50) { street = street.Substring(0, 50); }
                street = street.Trim();
                if (street.Length > 1) { declaration.Formulaire_TP1D.TP1D_Particulier.TP703 = street; }

                declaration.Formulaire_TP1D.TP1D_Particulier.TP801 = LNZ(AZ.R, 2, 40);
                declaration.Formulaire_TP1D.TP1D_Particulier.TP802 = AJZ(AZ.VZ);
                declaration.Formulaire_TP1D.TP1D_Particulier.TP9 = AZ.KZ;
                declaration.Formulaire_TP1D.TP1D_Particulier.TP11 = socialInsuranceNumber;
                // TP12 is "2" when WEZ is true and "1" otherwise. WEZ also decides whether the
                // spouse section is built near the end.
                declaration.Formulaire_TP1D.TP1D_Particulier.TP12 = WEZ ? "2" : "1";

                if (!VN.PN()) { if (VN.B.Length == 8) { declaration.Formulaire_TP1D.TP1D_Particulier.TP13 = UJZ(VN.B); } }
                if (!AZ.FU()) { if (AZ.XZ.Length == 10) { declaration.Formulaire_TP1D.TP1D_Particulier.TP498 = AZ.XZ; } }
                if (!AZ.DU()) { if (AZ.LZ.Length == 8) { declaration.Formulaire_TP1D.TP1D_Particulier.TP20 = UJZ(AZ.LZ); } }
                // TP4992 is attempted only when TP499 was set from a 10-character value. A QZ that
                // does not parse as an unsigned integer, such as "12a" or "-5", leaves TP4992 and
                // its Specified flag unset.
                if (!AZ.GU()) { if (AZ.GZ.Length == 10) { declaration.Formulaire_TP1D.TP1D_Particulier.TP499 = AZ.GZ; if (!AZ.BU()) { if (AZ.QZ.Length > 0) { uint extension = 0; if (uint.TryParse(AZ.QZ, out extension)) { declaration.Formulaire_TP1D.TP1D_Particulier.TP4992 = extension; declaration.Formulaire_TP1D.TP1D_Particulier.TP4992Specified = true; } } } } }

                // GGZ runs before RLZ builds the field table. QGZ then receives that table, and
                // the same table is passed to every YHZ call that follows.
                GGZ();
                DataTable fields = RLZ();

                QGZ(fields);

                // A fresh financial-information object is created here and filled only with the
                // TP48xx and TP18 values below. Everything else reaches it later through the XML
                // round trip.
                declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres();

                // Nothing is set when VN.DL is 2 or less. Above that, an HL of 1 sets TP4811 with
                // the amount TP4813; any other value sets TP4812 alone.
                if (VN.DL > 2)
                {
                    if (VN.HL == 1)
                    {
                        declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4811 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
                        declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4811Specified = true;
                        declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4813 = Convert.ToString(VN.RL);
                    }
                    else
                    {
                        declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4812 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1;
                        declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP4812Specified = true;
                    }
                }

                // hasDate records whether either date below was written. If so, TP1D_TP510 falls
                // back to "0" when VN.C is not usable.
                bool hasDate = false;

                // TP18 is taken only from a single character that parses to 1 through 8, and only
                // when TP1801 was set. For example, "3" gives code 3, while "0", "9" or "A" leave
                // TP18 unset.
                if (!VN.ZJ()) { if (VN.T.Length == 8) { hasDate = true; declaration.Formulaire_TP1D.TP1D_Particulier.TP1801 = UJZ(VN.T); if (!VN.UJ()) { if (VN.P.Length == 1) { if (!VN.P.Equals("0")) { int parsedCode = 0; if (int.TryParse(VN.P, out parsedCode) && parsedCode >= 1 && parsedCode <= 8) { byte code = Convert.ToByte(parsedCode); declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.TP18 = code; } } } } } }
                if (!VN.AJ()) { if (VN.O.Length == 8) { hasDate = true; declaration.Formulaire_TP1D.TP1D_Particulier.TP1802 = UJZ(VN.O); } }

                // From here the financial information lives in this XmlDocument. GJZ, YHZ and the
                // helpers below all write into it, and it is turned back into the object only at
                // the QJZ call after IHZ.
                var xml = ME.LJZ(NJZ(declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres));
                if (!VN.XJ() && EGZ(VN.C)) { GJZ(xml, "TP1D_TP510", String.Format("{0}", VN.C)); }
                else if (hasDate) { GJZ(xml, "TP1D_TP510", "0"); }
                // When SLZ is true, TP1D_TP514 is written directly into the XML as "1".
                if (SLZ) { GJZ(xml, "TP1D_TP514", "1"); }

                // Before any schedule is mapped, stored values equal to exactly 1 are reset to 0
                // through MLZ under these conditions. YHZ reads the stored values afterwards, so
                // these lines must stay ahead of the first YHZ call.
                if (RGZ(S.AZ) || RGZ(S.BZ)) { if (CGZ(YNM.K(6398), YNM.K(2127)) == 1D) { MLZ(YNM.K(6398), YNM.K(2127), 0); } if (CGZ(YNM.K(6398), YNM.K(7576)) == 1D) { MLZ(YNM.K(6398), YNM.K(7576), 0); } }
                if (CGZ(YNM.K(6398), YNM.K(7576)) == 1D) { if (RGZ(S.XZ)) { MLZ(YNM.K(6398), YNM.K(7576), 0); } }
                // The S members are cast to int before the sum, truncating any fraction. For
                // example, values 0, 2 and 1 give 0 + 2 - 1 = 1, which is above 0, so the reset
                // applies.
                if (CGZ(YNM.K(6398), YNM.K(7576)) == 1D) { if ((int)S.XZ + (int)S.BZ - (int)S.PZ > 0) { MLZ(YNM.K(6398), YNM.K(7576), 0); } }
                if (KQZ(CGZ(YNM.K(6398), YNM.K(7152)))) { if (CGZ(YNM.K(6398), YNM.K(2127)) == 1D) { if ((int)S.BZ - (int)S.PZ > 0) { MLZ(YNM.K(6398), YNM.K(2127), 0); } } }

                // Imponet is always mapped. Every other table below is mapped only when its flag
                // or test passes.
                YHZ(netfile.Imponet, fields, xml);

                if (WLZ(YNM.K(21258), YNM.K(4294))) { YHZ(netfile.LM3M, fields, xml); }

                if (YVK)
                {
                    YHZ(netfile.AnnexeA, fields, xml);
                    int transferCount = 0;
                    // The first pass counts rows meeting all five conditions so the array can be
                    // sized exactly. The fill loop below repeats the same tests in the same order,
                    // so every slot is filled. The index guard keeps writes inside the array in
                    // any case.
                    foreach (ZenleRex.TaxEngine.TaxQCDataRep.QMZ tuitionRow in HL.TP_A_D.Rows) { if (!tuitionRow.O()) { if (!string.IsNullOrEmpty(tuitionRow.A)) { if (!tuitionRow.C()) { if (!string.IsNullOrEmpty(tuitionRow.M)) { if (EGZ(tuitionRow.N)) { transferCount = transferCount + 1; } } } } } }
                    declaration.Formulaire_TP1D.TP1D_Frais_scolarite_transferes = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes[transferCount];
                    int transferIndex = 0;
                    foreach (ZenleRex.TaxEngine.TaxQCDataRep.QMZ tuitionRow in HL.TP_A_D.Rows)
                    {
                        if (!tuitionRow.O())
                        {
                            if (!string.IsNullOrEmpty(tuitionRow.A))
                            {
                                if (!tuitionRow.C())
                                {
                                    if (!string.IsNullOrEmpty(tuitionRow.M))
                                    {
                                        if (EGZ(tuitionRow.N))
                                        {
                                            if (transferIndex < transferCount)
                                            {
                                                var transfer = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes();
                                                transfer.A60 = LNZ(tuitionRow.M);
                                                transfer.A61 = LNZ(tuitionRow.A);
                                                if (!tuitionRow.E()) { if (tuitionRow.U != 0) { transfer.A62 = Convert.ToString(tuitionRow.U); } }
                                                if (!tuitionRow.VZ()) { if (tuitionRow.Q.Length == 8) { transfer.A63 = UJZ(tuitionRow.Q); } }
                                                if (!tuitionRow.AZ()) { if (tuitionRow.L.Length > 0) { transfer.A64 = OHZ(tuitionRow.L); } }
                                                // GJZ returns the object to keep, and the result
                                                // replaces the local before it is stored in the
                                                // array.
                                                transfer = GJZ(transfer, YNM.K(25651), tuitionRow.N) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_transferes;
                                                declaration.Formulaire_TP1D.TP1D_Frais_scolarite_transferes[transferIndex] = transfer;
                                                transferIndex = transferIndex + 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When YVK is false, four forms are passed to P.OF instead of one.
                    if (!preserveForms) { P.OF(YNM.K(21490)); P.OF(YNM.K(21503)); P.OF(YNM.K(21516)); P.OF(YNM.K(21529)); }
                }

                if (PVK) { YHZ(netfile.AnnexeB, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(21542)); } }
                if (RVK) { YHZ(netfile.AnnexeC, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(19669)); } }
                // CHZ runs before the AnnexeE mapping, and the table goes through MZK before YHZ
                // receives it.
                if (KZK) { CHZ(); YHZ(MZK(netfile.AnnexeE), fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(21701)); } }
                if (PCZ) { YHZ(netfile.AnnexeD, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(21804)); } }
                if (GZK) { YHZ(netfile.AnnexeF, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(21710)); } }
                if (SHZ) { YHZ(netfile.AnnexeG, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(21719)); } }

                if (WZK)
                {
                    YHZ(netfile.AnnexeH, fields, xml);
                    // partBCount is 0, 1 or 2, one for each person whose two name-like values are
                    // both present. The creation tests below repeat these checks exactly. If only
                    // the second person qualifies, the count is 1, partB2 lands at index
                    // partBCount - 1 = 0, and no slot stays empty.
                    int partBCount = 0;
                    if (!JN.BJ()) { if (JN.VZ.Length > 0) { if (!JN.RJ()) { if (JN.XZ.Length > 0) { partBCount++; } } } }
                    if (!JN.XD()) { if (JN.NK.Length > 0) { if (!JN.WD()) { if (JN.WK.Length > 0) { partBCount++; } } } }

                    // Part B's array is assigned only for a positive count. Parts C and D below
                    // always receive an array, which is empty when their count is 0.
                    if (partBCount > 0)
                    {
                        declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieB_Formulaire_1 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1[partBCount];

                        if (!JN.BJ()) { if (JN.VZ.Length > 0) { if (!JN.RJ()) { if (JN.XZ.Length > 0) { var partB1 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1();
                        // H2080 and the H20810 indicator are mutually exclusive. The text is used
                        // when it is longer than 2 characters and differs from both rejected
                        // lookup values; otherwise the indicator is set if R starts with "1".
                        if (!JN.GJ() && JN.E.Length > 2 && !JN.E.Equals(YNM.K(25658)) && !JN.E.Equals(YNM.K(25669))) { partB1.H2080 = JN.E; }
                        else if (!JN.NJ()) { if (JN.R.StartsWith("1")) { partB1.H20810 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partB1.H20810Specified = true; } }
                        if (!JN.BJ()) { if (JN.VZ.Length > 2) { partB1.H2100 = JN.VZ; } }
                        if (!JN.RJ()) { if (JN.XZ.Length > 2) { partB1.H2120 = JN.XZ; } }
                        if (!JN.DB()) { if (JN.WZ > 0) { partB1.H2140 = Convert.ToString(JN.WZ); } }
                        if (!JN.OB()) { if (JN.TZ.Length == 8) { partB1.H2180 = UJZ(JN.TZ); } }
                        // The unchecked ushort cast wraps values outside 0 to 65535 instead of
                        // throwing. For example, 70000 becomes 4464 and -1 becomes 65535.
                        if (JN.EZ > 0) { partB1.H2240 = unchecked((ushort)JN.SZ); partB1.H2240Specified = true; }
                        if (JN.KK > 0) { partB1.H2260 = unchecked((ushort)JN.ZK); partB1.H2260Specified = true; }
                        if (JN.FK > 0) { partB1.H2280 = unchecked((ushort)JN.UK); partB1.H2280Specified = true; }
                        if (!JN.JI()) { if (JN.BA.StartsWith("1")) { partB1.H2400 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partB1.H2400Specified = true; } }
                        // Each amount here is written as its default string form, with its
                        // Specified flag, only when EGZ accepts the value.
                        if (EGZ(JN.PA)) { partB1.H2520 = string.Format("{0}", JN.PA); partB1.H2520Specified = true; }
                        if (EGZ(JN.YA)) { partB1.H2510 = string.Format("{0}", JN.YA); partB1.H2510Specified = true; }
                        if (EGZ(JN.RA)) { partB1.H2570 = string.Format("{0}", JN.RA); partB1.H2570Specified = true; }
                        if (EGZ(JN.ZM)) { partB1.H2590 = string.Format("{0}", JN.ZM); partB1.H2590Specified = true; }
                        if (EGZ(JN.KM)) { partB1.H2600 = string.Format("{0}", JN.KM); partB1.H2600Specified = true; }
                        if (EGZ(JN.UM)) { partB1.H2620 = string.Format("{0}", JN.UM); partB1.H2620Specified = true; }
                        if (EGZ(JN.FM)) { partB1.H2630 = string.Format("{0}", JN.FM); partB1.H2630Specified = true; }
                        if (EGZ(JN.XM)) { partB1.H2640 = string.Format("{0}", JN.XM); partB1.H2640Specified = true; }
                        // The first qualifying person always takes slot 0.
                        declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieB_Formulaire_1[0] = partB1; } } } }

                        if (!JN.XD()) { if (JN.NK.Length > 0) { if (!JN.WD()) { if (JN.WK.Length > 0) { var partB2 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieB_Formulaire_1();
                        if (!JN.AD() && JN.GK.Length > 2 && !JN.GK.Equals(YNM.K(25658)) && !JN.GK.Equals(YNM.K(25669))) { partB2.H2080 = JN.GK; }
                        else if (!JN.UD()) { if (JN.QK.StartsWith("1")) { partB2.H20810 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partB2.H20810Specified = true; } }
                        if (!JN.XD()) { if (JN.NK.Length > 2) { partB2.H2100 = JN.NK; } }
                        if (!JN.WD()) { if (JN.WK.Length > 2) { partB2.H2120 = JN.WK; } }
                        if (!JN.CD()) { if (JN.IK > 0) { partB2.H2140 = Convert.ToString(JN.IK); } }
                        if (!JN.HD()) { if (JN.YK.Length == 8) { partB2.H2180 = UJZ(JN.YK); } }
                        if (JN.EK > 0) { partB2.H2240 = unchecked((ushort)JN.HK); partB2.H2240Specified = true; }
                        if (JN.KA > 0) { partB2.H2260 = unchecked((ushort)JN.ZA); partB2.H2260Specified = true; }
                        if (JN.GA > 0) { partB2.H2280 = unchecked((ushort)JN.XA); partB2.H2280Specified = true; }
                        if (!JN.PI()) { if (JN.IA.StartsWith("1")) { partB2.H2400 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partB2.H2400Specified = true; } }
                        if (EGZ(JN.GM)) { partB2.H2510 = string.Format("{0}", JN.GM); partB2.H2510Specified = true; }
                        if (EGZ(JN.LM)) { partB2.H2520 = string.Format("{0}", JN.LM); partB2.H2520Specified = true; }
                        if (EGZ(JN.WM)) { partB2.H2570 = string.Format("{0}", JN.WM); partB2.H2570Specified = true; }
                        if (EGZ(JN.TM)) { partB2.H2590 = string.Format("{0}", JN.TM); partB2.H2590Specified = true; }
                        if (EGZ(JN.IM)) { partB2.H2600 = string.Format("{0}", JN.IM); partB2.H2600Specified = true; }
                        if (EGZ(JN.OM)) { partB2.H2620 = string.Format("{0}", JN.OM); partB2.H2620Specified = true; }
                        if (EGZ(JN.PM)) { partB2.H2630 = string.Format("{0}", JN.PM); partB2.H2630Specified = true; }
                        if (EGZ(JN.CM)) { partB2.H2640 = string.Format("{0}", JN.CM); partB2.H2640Specified = true; }
                        // When both people qualify, partBCount is 2 and this entry goes to slot 1.
                        // When only this person qualifies, it goes to slot 0.
                        declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieB_Formulaire_1[partBCount - 1] = partB2; } } } }
                    }

                    // Part C follows the same counting and slotting rules as Part B, using a
                    // different set of members.
                    int partCCount = 0;
                    if (!JN.TP()) { if (JN.AU.Length > 0) { if (!JN.EP()) { if (JN.FU.Length > 0) { partCCount++; } } } }
                    if (!JN.CS()) { if (JN.AF.Length > 0) { if (!JN.ZH()) { if (JN.FF.Length > 0) { partCCount++; } } } }

                    declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieC_Formulaire_1 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1[partCCount];

                    if (partCCount > 0)
                    {
                        if (!JN.TP()) { if (JN.AU.Length > 0) { if (!JN.EP()) { if (JN.FU.Length > 0) { var partC1 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1();
                        if (!JN.JP() && JN.ZU.Length > 2 && !JN.ZU.Equals(YNM.K(25658)) && !JN.ZU.Equals(YNM.K(25669))) { partC1.H3080 = JN.ZU; }
                        else if (!JN.WP()) { if (JN.KU.StartsWith("1")) { partC1.H30810 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partC1.H30810Specified = true; } }
                        if (!JN.TP()) { if (JN.AU.Length > 2) { partC1.H3100 = JN.AU; } }
                        if (!JN.EP()) { if (JN.FU.Length > 2) { partC1.H3120 = JN.FU; } }
                        if (!JN.UC()) { if (JN.LU > 0) { partC1.H3140 = Convert.ToString(JN.LU); } }
                        if (!JN.XC()) { if (JN.BU.Length == 8) { partC1.H3180 = UJZ(JN.BU); } }
                        if (JN.YU > 0) { partC1.H3240 = unchecked((ushort)JN.IU); partC1.H3240Specified = true; }
                        if (JN.SU > 0) { partC1.H3260 = unchecked((ushort)JN.CU); partC1.H3260Specified = true; }
                        if (JN.VF > 0) { partC1.H3280 = unchecked((ushort)JN.RU); partC1.H3280Specified = true; }
                        if (!JN.YE()) { if (JN.AX.StartsWith("1")) { partC1.H3400 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partC1.H3400Specified = true; } }
                        if (EGZ(JN.GX)) { partC1.H3510 = string.Format("{0}", JN.GX); partC1.H3510Specified = true; }
                        if (EGZ(JN.QX)) { partC1.H3520 = string.Format("{0}", JN.QX); partC1.H3520Specified = true; }
                        if (EGZ(JN.BX)) { partC1.H3570 = string.Format("{0}", JN.BX); partC1.H3570Specified = true; }
                        if (EGZ(JN.DX)) { partC1.H3590 = string.Format("{0}", JN.DX); partC1.H3590Specified = true; }
                        if (EGZ(JN.TX)) { partC1.H3600 = string.Format("{0}", JN.TX); partC1.H3600Specified = true; }
                        if (EGZ(JN.YX)) { partC1.H3620 = string.Format("{0}", JN.YX); partC1.H3620Specified = true; }
                        if (EGZ(JN.OX)) { partC1.H3630 = string.Format("{0}", JN.OX); partC1.H3630Specified = true; }
                        if (EGZ(JN.PX)) { partC1.H3640 = string.Format("{0}", JN.PX); partC1.H3640Specified = true; }
                        declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieC_Formulaire_1[0] = partC1; } } } }
                        if (!JN.CS()) { if (JN.AF.Length > 0) { if (!JN.ZH()) { if (JN.FF.Length > 0) { var partC2 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieC_Formulaire_1();
                        if (!JN.IS() && JN.ZF.Length > 2 && !JN.ZF.Equals(YNM.K(25658)) && !JN.ZF.Equals(YNM.K(25669))) { partC2.H3080 = JN.ZF; }
                        else if (!JN.OS()) { if (JN.KF.StartsWith("1")) { partC2.H30810 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partC2.H30810Specified = true; } }
                        if (!JN.CS()) { if (JN.AF.Length > 2) { partC2.H3100 = JN.AF; } }
                        if (!JN.ZH()) { if (JN.FF.Length > 2) { partC2.H3120 = JN.FF; } }
                        if (!JN.XH()) { if (JN.QF > 0) { partC2.H3140 = Convert.ToString(JN.QF); } }
                        if (!JN.QH()) { if (JN.JF.Length == 8) { partC2.H3180 = UJZ(JN.JF); } }
                        if (JN.TF > 0) { partC2.H3240 = unchecked((ushort)JN.DF); partC2.H3240Specified = true; }
                        if (JN.PF > 0) { partC2.H3260 = unchecked((ushort)JN.OF); partC2.H3260Specified = true; }
                        if (JN.RF > 0) { partC2.H3280 = unchecked((ushort)JN.HF); partC2.H3280Specified = true; }
                        if (!JN.AR()) { if (JN.XX.StartsWith("1")) { partC2.H3400 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partC2.H3400Specified = true; } }
                        if (EGZ(JN.CX)) { partC2.H3510 = string.Format("{0}", JN.CX); partC2.H3510Specified = true; }
                        if (EGZ(JN.SX)) { partC2.H3520 = string.Format("{0}", JN.SX); partC2.H3520Specified = true; }
                        if (EGZ(JN.VG)) { partC2.H3570 = string.Format("{0}", JN.VG); partC2.H3570Specified = true; }
                        if (EGZ(JN.AG)) { partC2.H3590 = string.Format("{0}", JN.AG); partC2.H3590Specified = true; }
                        if (EGZ(JN.MG)) { partC2.H3600 = string.Format("{0}", JN.MG); partC2.H3600Specified = true; }
                        if (EGZ(JN.XG)) { partC2.H3620 = string.Format("{0}", JN.XG); partC2.H3620Specified = true; }
                        if (EGZ(JN.GG)) { partC2.H3630 = string.Format("{0}", JN.GG); partC2.H3630Specified = true; }
                        if (EGZ(JN.QG)) { partC2.H3640 = string.Format("{0}", JN.QG); partC2.H3640Specified = true; }
                        declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieC_Formulaire_1[partCCount - 1] = partC2; } } } }
                    }

                    // Part D follows the same pattern but carries no H4080 or indicator pair, and
                    // fewer amount fields.
                    int partDCount = 0;
                    if (!JN.TZZ()) { if (JN.WG.Length > 0) { if (!JN.SZZ()) { if (JN.IG.Length > 0) { partDCount++; } } } }
                    if (!JN.XAZ()) { if (JN.QQ.Length > 0) { if (!JN.BAZ()) { if (JN.JQ.Length > 0) { partDCount++; } } } }

                    declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieD_Formulaire_1 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1[partDCount];

                    if (partDCount > 0)
                    {
                        if (!JN.TZZ()) { if (JN.WG.Length > 0) { if (!JN.SZZ()) { if (JN.IG.Length > 0) { var partD1 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1();
                        if (!JN.TZZ()) { if (JN.WG.Length > 2) { partD1.H4100 = JN.WG; } }
                        if (!JN.SZZ()) { if (JN.IG.Length > 2) { partD1.H4120 = JN.IG; } }
                        if (!JN.KKZ()) { if (JN.PG > 0) { partD1.H4140 = Convert.ToString(JN.PG); } }
                        if (!JN.MKZ()) { if (JN.CG.Length == 8) { partD1.H4180 = UJZ(JN.CG); } }
                        if (JN.RG > 0) { partD1.H4240 = unchecked((ushort)JN.EG); partD1.H4240Specified = true; }
                        if (JN.AQ > 0) { partD1.H4260 = unchecked((ushort)JN.KQ); partD1.H4260Specified = true; }
                        if (JN.XQ > 0) { partD1.H4280 = unchecked((ushort)JN.FQ); partD1.H4280Specified = true; }
                        if (!JN.ZUZ()) { if (JN.GL.StartsWith("1")) { partD1.H4400 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partD1.H4400Specified = true; } }
                        if (EGZ(JN.DL)) { partD1.H4510 = string.Format("{0}", JN.DL); partD1.H4510Specified = true; }
                        if (EGZ(JN.TL)) { partD1.H4520 = string.Format("{0}", JN.TL); partD1.H4520Specified = true; }
                        if (EGZ(JN.IL)) { partD1.H4530 = string.Format("{0}", JN.IL); partD1.H4530Specified = true; }
                        declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieD_Formulaire_1[0] = partD1; } } } }

                        if (!JN.XAZ()) { if (JN.QQ.Length > 0) { if (!JN.BAZ()) { if (JN.JQ.Length > 0) { var partD2 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_AnnexeH_PersAidee_PartieD_Formulaire_1();
                        if (!JN.XAZ()) { if (JN.QQ.Length > 2) { partD2.H4100 = JN.QQ; } }
                        if (!JN.BAZ()) { if (JN.JQ.Length > 2) { partD2.H4120 = JN.JQ; } }
                        if (!JN.OAZ()) { if (JN.DQ > 0) { partD2.H4140 = Convert.ToString(JN.DQ); } }
                        if (!JN.CAZ()) { if (JN.TQ.Length == 8) { partD2.H4180 = UJZ(JN.TQ); } }
                        if (JN.CQ > 0) { partD2.H4240 = unchecked((ushort)JN.OQ); partD2.H4240Specified = true; }
                        if (JN.RQ > 0) { partD2.H4260 = unchecked((ushort)JN.EQ); partD2.H4260Specified = true; }
                        if (JN.ML > 0) { partD2.H4280 = unchecked((ushort)JN.KL); partD2.H4280Specified = true; }
                        if (!JN.QUZ()) { if (JN.WL.StartsWith("1")) { partD2.H4400 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; partD2.H4400Specified = true; } }
                        if (EGZ(JN.YL)) { partD2.H4510 = string.Format("{0}", JN.YL); partD2.H4510Specified = true; }
                        if (EGZ(JN.OL)) { partD2.H4520 = string.Format("{0}", JN.OL); partD2.H4520Specified = true; }
                        if (EGZ(JN.PL)) { partD2.H4530 = string.Format("{0}", JN.PL); partD2.H4530Specified = true; }
                        declaration.Formulaire_TP1D.TP1D_AnnexeH_PersAidee_PartieD_Formulaire_1[partDCount - 1] = partD2; } } } }
                    }
                }
                else { if (!preserveForms) { P.OF(YNM.K(21739)); } }

                if (MKK) { YHZ(netfile.AnnexeK, fields, xml); FKK(xml); } else { P.OF(YNM.K(15426)); }
                if (NKK) { YHZ(netfile.AnnexeL, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(17895)); } }
                if (WKK) { YHZ(netfile.AnnexeM, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(17778)); } }
                if (TKK) { YHZ(netfile.AnnexeN, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(21757)); } }
                // TPZ1029MD5 is mapped only alongside AnnexeJ, and only when RZK is true for at
                // least one of the indexes 0 to 2.
                if (SZK) { YHZ(netfile.AnnexeJ, fields, xml); if (RZK(0) || RZK(1) || RZK(2)) { YHZ(netfile.TPZ1029MD5, fields, xml); } } else { if (!preserveForms) { P.OF(YNM.K(21748)); } }
                // PKK runs before the AnnexeP mapping.
                if (OKK) { PKK(); YHZ(netfile.AnnexeP, fields, xml); } else { P.OF(YNM.K(21766)); P.OF(YNM.K(21775)); }
                if (EKK) { YHZ(netfile.AnnexeQ, fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(21786)); } }
                // The AnnexeR table goes through AAK before YHZ receives it.
                if (KAK) { YHZ(AAK(netfile.AnnexeR), fields, xml); } else { if (!preserveForms) { P.OF(YNM.K(19502)); } }

                if (UAK)
                {
                    YHZ(netfile.AnnexeS, fields, xml);
                    // When UAK is true, TP_S must have at least one row, or this indexer throws.
                    var scheduleS = HL.TP_S.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.BUZ;
                    // Up to four transfer entries are counted, one for each of S, E, R and VZ that
                    // EGZ accepts. The index advances only on written entries, so with S and R
                    // present the array has length 2 and they fill slots 0 and 1.
                    var majorChildCount = EGZ(scheduleS.S) ? 1 : 0;
                    if (EGZ(scheduleS.E)) { majorChildCount++; }
                    if (EGZ(scheduleS.R)) { majorChildCount++; }
                    if (EGZ(scheduleS.VZ)) { majorChildCount++; }

                    if (majorChildCount > 0)
                    {
                        declaration.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post[majorChildCount];
                        int majorChildIndex = 0;
                        if (EGZ(scheduleS.S))
                        {
                            var majorChild1 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();
                            // When the matching test method returns true, S17 and S18 get an empty
                            // string rather than being left null. S19 is left unset in that case.
                            majorChild1.S17 = !scheduleS.JA() ? scheduleS.AZ : "";
                            majorChild1.S18 = !scheduleS.QA() ? scheduleS.KZ : "";
                            if (!scheduleS.WA()) { majorChild1.S19 = OHZ(scheduleS.MZ); }
                            majorChild1 = GJZ(majorChild1, YNM.K(25680), scheduleS.S) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            declaration.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[majorChildIndex] = majorChild1;
                            majorChildIndex = majorChildIndex + 1;
                        }
                        if (EGZ(scheduleS.E))
                        {
                            var majorChild2 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();
                            majorChild2.S17 = !scheduleS.YA() ? LNZ(scheduleS.FZ) : "";
                            majorChild2.S18 = !scheduleS.TA() ? LNZ(scheduleS.UZ) : "";
                            if (!scheduleS.PA()) { majorChild2.S19 = OHZ(scheduleS.XZ); }
                            majorChild2 = GJZ(majorChild2, YNM.K(25680), scheduleS.E) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            declaration.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[majorChildIndex] = majorChild2;
                            majorChildIndex = majorChildIndex + 1;
                        }
                        if (EGZ(scheduleS.R))
                        {
                            var majorChild3 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();
                            majorChild3.S17 = !scheduleS.FM() ? LNZ(scheduleS.BZ) : "";
                            majorChild3.S18 = !scheduleS.AM() ? LNZ(scheduleS.JZ) : "";
                            if (!scheduleS.GM()) { majorChild3.S19 = OHZ(scheduleS.WZ); }
                            majorChild3 = GJZ(majorChild3, YNM.K(25680), scheduleS.R) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            declaration.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[majorChildIndex] = majorChild3;
                            majorChildIndex = majorChildIndex + 1;
                        }
                        if (EGZ(scheduleS.VZ))
                        {
                            var majorChild4 = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post();
                            majorChild4.S17 = !scheduleS.JM() ? LNZ(scheduleS.TZ) : "";
                            majorChild4.S18 = !scheduleS.LM() ? LNZ(scheduleS.DZ) : "";
                            if (!scheduleS.WM()) { majorChild4.S19 = OHZ(scheduleS.IZ); }
                            majorChild4 = GJZ(majorChild4, YNM.K(25680), scheduleS.VZ) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Transfert_enfant_majeur_post;
                            declaration.Formulaire_TP1D.TP1D_Transfert_enfant_majeur_post[majorChildIndex] = majorChild4;
                            majorChildIndex = majorChildIndex + 1;
                        }
                    }
                }
                else { if (!preserveForms) { P.OF(YNM.K(21795)); } }

                if (GAK)
                {
                    // The AnnexeT table goes through QAK before mapping. The exam-fees block below
                    // is created only when EGZ accepts UN.TZ.
                    YHZ(QAK(netfile.AnnexeT), fields, xml);
                    if (EGZ(UN.TZ))
                    {
                        declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen();
                        // GJZ returns the object that replaces the one just created. The T68x
                        // fields are set on that returned object.
                        declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen = GJZ(declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen, YNM.K(25687), UN.TZ) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Frais_scolarite_examen;
                        declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen.T681 = LNZ(UN.SZ);
                        declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen.T682 = LNZ(UN.HZ);
                        declaration.Formulaire_TP1D.TP1D_Frais_scolarite_examen.T684 = OHZ(UN.EZ);
                    }
                }
                else { if (!preserveForms) { P.OF(YNM.K(17800)); } }

                if (JKK) { YHZ(netfile.LM53, fields, xml); }
                if (EPZ) { YHZ(netfile.AnnexeV, fields, xml); }
                if (ZCZ) { YHZ(netfile.TP232_1, fields, xml); }
                if (LSZ)
                {
                    var tp59sRow = HL.TP59S.Rows[0] as ZenleRex.TaxEngine.TaxQCDataRep.WFZ;
                    // The TP59S variant depends on EGZ(U). In both cases WSZ(0) must run before
                    // TP64_3 is mapped, and WSZ(1) before TP64_3_2 when JSZ(1, true) passes.
                    if (EGZ(tp59sRow.U)) { YHZ(netfile.TP59S_1, fields, xml); } else { YHZ(netfile.TP59S, fields, xml); }
                    WSZ(0);
                    YHZ(netfile.TP64_3, fields, xml);
                    if (JSZ(1, true)) { WSZ(1); YHZ(netfile.TP64_3_2, fields, xml); }
                }
                // The same WSZ-before-TP64_3 order applies when QSZ selects TP59 or TP59_2. These
                // blocks run independently of the LSZ branch above, so TP64_3 can be mapped more
                // than once.
                if (QSZ(0)) { YHZ(netfile.TP59, fields, xml); WSZ(0); YHZ(netfile.TP64_3, fields, xml); }
                if (QSZ(1)) { YHZ(netfile.TP59_2, fields, xml); WSZ(1); YHZ(netfile.TP64_3_2, fields, xml); }
                if (QCZ) { YHZ(netfile.TP75_2, fields, xml); }
                if (POZ) { YHZ(netfile.TP752_HA, fields, xml); }
                if (SPZ) { YHZ(netfile.TP776_1_ND, fields, xml); }
                if (JCZ) { YHZ(netfile.TP78, fields, xml); }
                if (EOZ) { YHZ(netfile.TP274, fields, xml); }
                if (XCZ) { YHZ(netfile.TP78_4, fields, xml); }
                if (QPZ) { YHZ(netfile.TP1029_8_66_2, fields, xml); }
                if (BZK) { YHZ(netfile.TP1029_AN_A, fields, xml); }
                // TPZ and IPZ work on the form object after their table is mapped, while the XML
                // still holds the financial information.
                if (JPZ(0)) { YHZ(netfile.TP1029_AE, fields, xml); TPZ(declaration.Formulaire_TP1D); }
                if (JPZ(1)) { YHZ(netfile.TP1029_AE2, fields, xml); IPZ(declaration.Formulaire_TP1D); }
                if (EGZ(CGZ(YNM.K(22040), YNM.K(14274)))) { YHZ(netfile.TP1029_TM, fields, xml); }
                if (APZ) { YHZ(netfile.TP1029_BF, fields, xml); }
                if (UCZ) { YHZ(netfile.TP776_42, fields, xml); }
                // TP752_PC is considered only when WGZ() returns 60 or more and PPZ is true.
                if (WGZ() >= 60) { if (PPZ) { YHZ(netfile.TP752_PC, fields, xml); } }
                if (XSZ) { YHZ(netfile.VD358, fields, xml); }
                if (EGZ(VN.BU)) { YHZ(netfile.TP965_32, fields, xml); }

                // IHZ is the last writer to the financial-information XML before it is read back
                // on the next line.
                IHZ(xml);

                // Deserializing replaces the object built at the start, so every value written
                // into xml since then now appears on the object. Anything written to xml after
                // this line would not reach the financial information.
                declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres = QJZ(xml, new System.Xml.Serialization.XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ParticulierInformations_financieres;
                var indicator = declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.F9917;
                // F9917 is forced to Item1 when its numeric enum value is 0. This also covers the
                // case where nothing in the XML set it.
                if (Convert.ToInt32(indicator) == 0) { declaration.Formulaire_TP1D.TP1D_Particulier.Informations_financieres.F9917 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; }

                if (WEZ)
                {
                    // The spouse section follows the same path: build the object, serialize it
                    // into xml, map Spouse and SpouseLnk into it, add TP1052, then deserialize it
                    // back.
                    declaration.Formulaire_TP1D.TP1D_Conjoint = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Conjoint();
                    declaration.Formulaire_TP1D.TP1D_Conjoint.TP31 = LNZ(AZ.CZ, 2, 30);
                    declaration.Formulaire_TP1D.TP1D_Conjoint.TP32 = LNZ(AZ.PZ, 2, 30);
                    if (AZ.SZ.Length == 8) { declaration.Formulaire_TP1D.TP1D_Conjoint.TP36 = UJZ(AZ.SZ); }
                    if (!VN.TB()) { if (VN.BZ.Length == 8) { declaration.Formulaire_TP1D.TP1D_Conjoint.TP37 = UJZ(VN.BZ); } }
                    // A zero number omits TP41. Otherwise the 9-character padding rule used for
                    // the filer applies, so 12345678 becomes "012345678".
                    if (AZ.OZ != 0) { var spouseSin = Convert.ToString(AZ.OZ); if (spouseSin.Length == 8) { spouseSin = "0" + spouseSin; } declaration.Formulaire_TP1D.TP1D_Conjoint.TP41 = spouseSin; }
                    if (!AZ.MX()) { if (AZ.MK.Equals("2")) { declaration.Formulaire_TP1D.TP1D_Conjoint.TP50 = ZenleRex.TaxEngine.MRQXML.indicateur.Item1; declaration.Formulaire_TP1D.TP1D_Conjoint.TP50Specified = true; } }
                    // VN.LZ is set as a side effect: "1" when TP52 is written from a value of at
                    // least 2 characters, and "" in every other case, including when VN.WB() is
                    // true.
                    if (!VN.WB()) { if (VN.JZ.Length >= 2) { declaration.Formulaire_TP1D.TP1D_Conjoint.TP52 = VN.JZ; VN.LZ = "1"; } else { VN.LZ = ""; } }
                    else { VN.LZ = ""; }

                    // From here xml holds the spouse section. The financial-information document
                    // is no longer referenced.
                    xml = ME.LJZ(NJZ(declaration.Formulaire_TP1D.TP1D_Conjoint));
                    if (!OKK && !preserveForms) { P.OF(YNM.K(21775)); }
                    YHZ(netfile.Spouse, fields, xml);
                    YHZ(netfile.SpouseLnk, fields, xml);
                    XKK(xml);
                    GJZ(xml, "TP1D_TP1052", string.Format("{0}", VN.GZ));
                    declaration.Formulaire_TP1D.TP1D_Conjoint = QJZ(xml, new System.Xml.Serialization.XmlSerializer(typeof(ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Conjoint))) as ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Conjoint;
                }

                // The designated child is added only when both names contain non-blank characters.
                // The SIN value is added only when it is exactly 9 characters long.
                string childFirstName = SGZ(YNM.K(21766), YNM.K(25703));
                string childLastName = SGZ(YNM.K(21766), YNM.K(25720));
                if (childFirstName.Trim().Length > 0) { if (childLastName.Trim().Length > 0) { declaration.Formulaire_TP1D.TP1D_Enfant_designe = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_designe(); declaration.Formulaire_TP1D.TP1D_Enfant_designe.P50 = LNZ(childLastName); declaration.Formulaire_TP1D.TP1D_Enfant_designe.P501 = LNZ(childFirstName); string childSin = SGZ(YNM.K(21766), YNM.K(25737)); if (childSin.Length == 9) { declaration.Formulaire_TP1D.TP1D_Enfant_designe.P51 = childSin; } } }

                // Each list is sized from its count property and then filled by its helper. A
                // count of 0 leaves the list null, so no element is produced.
                int count = AHZ;
                if (count != 0) { declaration.Formulaire_TP1D.TP1D_Enfant_admissible = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_admissible[count]; MHZ(declaration.Formulaire_TP1D.TP1D_Enfant_admissible); }
                // The child-care list is built only when RVK is true, the same flag that includes
                // AnnexeC.
                if (RVK) { count = RSZ; if (count != 0) { declaration.Formulaire_TP1D.TP1D_Enfant_frais_garde = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_frais_garde[count]; VHZ(declaration.Formulaire_TP1D.TP1D_Enfant_frais_garde); } }
                count = GHZ;
                if (count != 0) { declaration.Formulaire_TP1D.TP1D_Enfant_mineur = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_mineur[count]; QHZ(declaration.Formulaire_TP1D.TP1D_Enfant_mineur); }
                count = UHZ;
                if (count != 0) { declaration.Formulaire_TP1D.TP1D_Autres_personnes_charge = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Autres_personnes_charge[count]; FHZ(declaration.Formulaire_TP1D.TP1D_Autres_personnes_charge); }
                count = NHZ;
                if (count != 0) { declaration.Formulaire_TP1D.TP1D_Enfant_majeur = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_Enfant_majeur[count]; JHZ(declaration.Formulaire_TP1D.TP1D_Enfant_majeur); }
                int exSpouseCount = SSZ;
                if (exSpouseCount != 0) { declaration.Formulaire_TP1D.TP1D_ExConjoint = new ZenleRex.TaxEngine.MRQXML.TP1DDeclarationFormulaire_TP1DTP1D_ExConjoint[exSpouseCount]; HSZ(declaration.Formulaire_TP1D.TP1D_ExConjoint); }

                // This is the only use of source, and it runs after every form section has been
                // assigned.
                ANZ(declaration.Formulaire_TP1D, source);

                // The whole document is serialized, three literal text replacements are applied,
                // and the text is loaded again. BHZ and validation therefore see the patched text,
                // not the object graph.
                xml = ME.LJZ(NJZ(document).Replace("<Licences></Licences>", "").Replace("Rqq00108b", "xxxxxxxxxxxxxxx").Replace(" BE=\"False\"", ""));

                BHZ(xml);

                try
                {
                    // A validation error from PSZ is rethrown as a new Exception whose message
                    // ends with the original message text.
                    PSZ(xml);
                }
                catch (Exception ex)
                {
                    throw new Exception("Validation failed. Please contact ZenleRex customer support. Details: " + ex.Message);
                }

                return xml;
            }
            finally
            {
                // With preserveForms false, P.PF runs on both success and failure, after all the
                // P.OF calls made above.
                if (!preserveForms) { P.PF(); }
            }
        }
    }
}
